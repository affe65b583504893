/*
 * Logs a slow building message, attaching the device's system language and the application version
 * string.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingSlowMessageTracking : BaseTrackingAdapter
{
	public BuildingSlowMessageTracking()
	{
		
	}

	public override string key {
		get {
			return "tracking_building_slow_message";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>() {
				{"language",Application.systemLanguage.ToString()},
				{"version_code",Application.version}
			};
		}
	}
}
