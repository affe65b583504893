/*
 * Extends a replay entry with world map fields and parses its optional reward JSON. rewardDiamond
 * reads "d" from that JSON and yields 0 once the reward is claimed or when it is absent.
 */
using Sfs2X.Entities.Data;

public class WorldMapReplayData: ReplayData {

	public WorldMapReplayData(ISFSObject o): base(o) {
		playerTag = o.GetUtfString("u");
		function = o.GetInt("f");
		battleVersion = o.GetInt("v");
		bucket = o.GetInt("b");
		revenge = o.GetInt("revenge");
		// A missing or empty "reward" still yields an empty object rather than null.
		if (o.ContainsKey("reward")) {
            string rewardJson = o.GetUtfString("reward");
            if (string.IsNullOrEmpty(rewardJson)) {
                defenseReward = SFSObject.NewInstance();
            } else {
                defenseReward = SFSObject.NewFromJsonData(rewardJson);
            }
		} else {
			defenseReward = SFSObject.NewInstance();
		}
	}

	public string playerTag { get; private set; }

	public int function { get; private set; }

	public int battleVersion { get; private set; }

	public int bucket { get; private set; }

	public int revenge { get; set; }

	public ISFSObject defenseReward { get; private set; }

	public void updateStateRevenge() {
		// Only moves 0 to 1; any other value is left unchanged.
		if (revenge == 0) {
			revenge = 1;
		}
	}

	public void claimDefenseReward() {
		defenseReward = SFSObject.NewInstance();
	}

	public int rewardDiamond {
		get {
			if (defenseReward == null) {
				return 0;
			}
			if (defenseReward.ContainsKey("d")) {
				return defenseReward.GetInt("d");
			}
			return 0;
			
		}
	}

}
