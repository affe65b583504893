/*
 * Logs the device's system language as a custom event keyed "language".
 */
using System.Collections.Generic;
using UnityEngine;

public class LanguageTracking : BaseTrackingAdapter
{
	public LanguageTracking()
	{
		
	}

	public override string key {
		get {
			return "language";;
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>() {
				{"language",Application.systemLanguage.ToString()}
			};
		}
	}
}
