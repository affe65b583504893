/*
 * Logs reinforcement of army casualties. The time range is computed by ArmyCaculateReinforceTime
 * from the casualty data, and it is filed under an attribute named "User_level" plus the player's
 * level, with no separator.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class ReinforcementTracking : BaseTrackingAdapter
{
	private ArmyCaculateReinforceTime timeCaculate;
	private ISFSObject casualty;
	public ReinforcementTracking(ISFSObject casualty)
	{
		this.casualty = casualty;
		this.timeCaculate = new ArmyCaculateReinforceTime(casualty);
	}

	public override string key {
		get {
			return "Reinforcement";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>() {
				{"User_level" + SmartFoxConnection.playerLevel, timeCaculate.timeRange}
			};
		}
	}
}
