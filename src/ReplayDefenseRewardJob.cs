using Sfs2X.Entities.Data;
using UnityEngine;

// Chứa dữ liệu quân bị mất và thưởng cho việc kháng ở: Defense, Attack (World map) , Boss
public class ReplayDefenseRewardJob {

    private ISFSObject originalCasualty;

    private int destroyUnitSize;

    /// <summary>
    /// On a win, positive counts from the four casualty categories are copied, then size and reward
    /// are computed. On a loss handledCasualty stays empty and reward is an empty string.
    /// </summary>
    public ReplayDefenseRewardJob(ISFSObject myCasualty, bool isWin) {
        originalCasualty = myCasualty;
        this.handledCasualty = SFSObject.NewInstance();
        if (isWin) {
            add("inf_ca");
            add("cav_ca");
            add("ski_ca");
            add("sup_ca");
            destroyUnitSize = size();
            reward = getReward();
        } else {
            reward = string.Empty;
        }
    }

    public ISFSObject handledCasualty { get; private set; }

    public string reward { get; private set; }

    /// <summary>
    /// The category key must exist. Counts of zero or less are skipped. A unit type that appears in
    /// two categories keeps the later count.
    /// </summary>
    private void add(string key) {
        ISFSObject category = originalCasualty.GetSFSObject(key);
        string[] unitTypes = category.GetKeys();
        int count = 0;
        for (int i = 0; i < unitTypes.Length; i++) {
            count = category.GetInt(unitTypes[i]);
            if (count > 0) {
                handledCasualty.PutInt(unitTypes[i], count);
            }
        }
    }

    // tinh tong kich thuoc quan bi giet (so luong x kich thuoc cua tung loai)
    private int size() {
        int totalSize = 0;
        string[] unitTypes = handledCasualty.GetKeys();
        int count = 0;
		int type = 0;
        for (int i = 0; i < unitTypes.Length; i++) {
            count = handledCasualty.GetInt(unitTypes[i]);
			// Keys must be numeric unit types. For example, 3 units of size 2 add 6.
			type = int.Parse(unitTypes[i]);
			totalSize += UnitManager.getUnitSizeByType(type) * count;
        }
        return totalSize;
    }

    //Neu quan bi giet >= moc thuong 3 : thuong 3
    //Neu quan bi giet >= moc thuong 2 : thuong 2
    //Neu quan bi giet >= moc thuong 1 : thuong 1
    private string getReward() {
		int playerLevel = SmartFoxConnection.playerLevel;
        // Needs a rule entry for the player's current level.
        var specificDisposeRule = RuntimeCenterData.DEFENSE_REWARDS.GetSFSObject(playerLevel.ToString());
        int diamond = 0;
        // Thresholds are checked from the highest down, so only one tier pays. This assumes kill_3
        // >= kill_2 >= kill_1.
        if (destroyUnitSize >= specificDisposeRule.GetInt("kill_3")) {
            diamond = specificDisposeRule.GetInt("reward_3");
        } else if (destroyUnitSize >= specificDisposeRule.GetInt("kill_2")) {
            diamond = specificDisposeRule.GetInt("reward_2");
        } else if (destroyUnitSize >= specificDisposeRule.GetInt("kill_1")) {
            diamond = specificDisposeRule.GetInt("reward_1");
        } else {
            diamond = 0;
        }
        if (diamond > 0) {
            ISFSObject o = SFSObject.NewInstance();
            o.PutInt("d", diamond);
            // The reward is stored as JSON with key "d", which is what
            // WorldMapReplayData.rewardDiamond reads back.
            return o.ToJson();
        }
        return string.Empty;
    }

    public override string ToString() {
        return string.Format("[ReplayDefenseRewardJob: handledCasualty={0}, reward={1}]", handledCasualty, reward);
    }

}
