/*
 * Counts battles in the current session in a lazily created singleton. Once the player's level is
 * known, each call logs the count, bucketed into pairs under a per-level key, and forwards level
 * and count to a second tracker. OnConnectionLost resets the count and marks the level unknown, so
 * the next tracking call re-reads it.
 */
using System.Collections.Generic;

public class BattleCountUserLevelPerSession
{
    private static BattleCountUserLevelPerSession ins;
	private int countBattle, userLevel;
	private BattleCountUserLevelPerSession ()
	{
        userLevel = SmartFoxConnection.playerLevel;
        countBattle = 0;
    }

    public static BattleCountUserLevelPerSession instance {
        get {
            if (ins == null) {
                ins = new BattleCountUserLevelPerSession();
            }
            return ins;
        }
    }

    public int public_battleCount {
        get {
            return countBattle;
        }
    }

    public void tracking() {
        countBattle++;

        // -1 is the marker set by OnConnectionLost, so the level is fetched again here. If the
        // level is still 0 or less, nothing is logged, but the battle has already been counted.
        if (userLevel == -1) {
            userLevel = SmartFoxConnection.playerLevel;
        }

        if (userLevel > 0) {
            // Battles are grouped in pairs: after the 5th battle, range is 2 and the value is
            // "4-5". Unlike getRange, there is no upper cap here.
            int range = countBattle / 2;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("User_Level_" + userLevel, string.Format("{0}-{1}", range*2, range*2 + 1));
            Fabric.Answers.Answers.LogCustom("Battle_Count_User_Level_Per_Session", dic);

            new LanvonoUserBattlePerSession(userLevel, countBattle).track();
        }
    }

    public void OnConnectionLost() {
        countBattle = 0;
        userLevel = -1;
    }

    public static string getRange(int battleCount) {
        string min, max;
        int range = battleCount / 2;
        // The bucket is capped: 7 battles give "6-7", while 22 battles give range 11 and collapse
        // to "19-20".
        if (range > 10) {
            min = 19.ToString();
            max = 20.ToString();
        } else {
            min = (range * 2).ToString();
            max = (range * 2 + 1).ToString();
        }
        return string.Format("{0}-{1}", min, max);
    }
}
