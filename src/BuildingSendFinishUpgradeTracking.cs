/*
 * Logs a building finish-upgrade send as a custom event with a fixed key and no attributes.
 */
using System.Collections.Generic;

public class BuildingSendFinishUpgradeTracking : BaseTrackingAdapter
{
	public BuildingSendFinishUpgradeTracking()
	{
	}

	public override string key {
		get {
			return "tracking_building_send_finish_upgrade";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object> ();
		}
	}

}
