/*
 * Logs a diamond-paid reinforce-all under the same key as BoostReinforceTracking, sending the
 * diamonds as a string.
 */
using System.Collections.Generic;
using UnityEngine;

public class ReinforceByDiamond : BaseTrackingAdapter
{
    int diamond;
    public ReinforceByDiamond(int diamond) {
        this.diamond = diamond;
    }
	public override Dictionary<string, object> dic {
		get {
            return new Dictionary<string, object>() {
                { "Diamond", diamond.ToString() }
            };
        }
	}

	public override string key {
		get {
			return "Reinforce_all_by_diamond";
        }
    }
}
