using Sfs2X.Entities.Data;

/// <summary>
/// The training time that a battle's casualties ({unit id: count}, as the battle counts them) take
/// to reinforce, as a range of whole hours for tracking: "0-1h", "1-2h"...
/// </summary>
public class ArmyCaculateReinforceTime {
	public string timeRange { get; private set; }

	public ArmyCaculateReinforceTime(ISFSObject casualty) {
		long seconds = 0;
		foreach (string key in casualty.GetKeys()) {
			seconds += (long)UnitManager.instance.getTrainTimeByUnitId(int.Parse(key)) * casualty.GetInt(key);
		}
		long hours = seconds / 3600;
		timeRange = hours + "-" + (hours + 1) + "h";
	}
}
