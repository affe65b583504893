/*
 * Logs a diamond-paid reinforce-all action under a fixed key. The diamond amount is sent as a
 * string attribute.
 */
using System.Collections.Generic;
using UnityEngine;

public class BoostReinforceTracking : BaseTrackingAdapter
{
	private int diamond;
	public BoostReinforceTracking (int diamond)
	{
		this.diamond= diamond;
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>() {
				{ "Diamond", diamond.ToString () }
			};
		}
	}

	public override string key {
		get {
			return "Reinforce_all_by_diamond";
		}
	}
}
