using Sfs2X.Entities.Data;

/// <summary>
/// The training time that a battle's casualties ({"inf_ca":{type:count}, "sup_ca", "ski_ca",
/// "cav_ca"}) take to reinforce, as a range of whole hours for tracking: "0-1h", "1-2h"...
/// </summary>
public class ArmyCaculateReinforceTime {
	public string timeRange { get; private set; }

	public ArmyCaculateReinforceTime(ISFSObject casualty) {
		long seconds = 0;
		foreach (string army in casualty.GetKeys()) {
			ISFSObject units = casualty.GetSFSObject(army);
			foreach (string key in units.GetKeys()) {
				int count = units.GetInt(key);
				if (count > 0) {
					seconds += (long)UnitManager.instance.getTrainTimeByUnitType(int.Parse(key)) * count;
				}
			}
		}
		long hours = seconds / 3600;
		timeRange = hours + "-" + (hours + 1) + "h";
	}
}
