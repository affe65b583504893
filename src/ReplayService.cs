/*
 * Static helpers that pack replay and revenge requests into SmartFox objects and send them under
 * fixed command names. Every request except scoutRevenge carries the battle version under "v" and
 * the replay function under "f".
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class ReplayService {

	/// <summary>
	/// Saves the replay battle.
	/// </summary>
	/// <param name="replayFunction">Replay function.</param>
	/// <param name="battleReplayJson">Battle replay json.</param>
	/// <param name="defRewardJson">Def (defense) reward json.</param>
	/// <param name="userTag">User tag.</param>
	/// <param name="isPlayerWin">Player won the battle.</param>
    public static void saveReplayBattle(ReplayFunction replayFunction, string battleReplayJson, string defRewardJson, string userTag, bool isPlayerWin) {
        ISFSObject data = SFSObject.NewInstance();
        data.PutUtfString("u", userTag);
        data.PutInt("f", (int)replayFunction);
        data.PutInt("v", BattleVersion.BATTLE_VERSION);
        data.PutUtfString("rep", battleReplayJson);
        data.PutUtfString("reward", defRewardJson);
        // The flag is inverted: a player win stores 0 and a loss stores 1.
        data.PutInt("revenge", isPlayerWin ? 0 : 1);
		SmartFoxConnection.send("save_replay", data);
    }

	public static void requestFromServer(int limit, int bucket) {
		var request = new SFSObject();
		request.PutUtfString("u", SmartFoxConnection.playerTag);
		request.PutInt("f", (int)ReplayFunction.WorldMap);
		request.PutInt("v", BattleVersion.BATTLE_VERSION);
		// ReplaySystemController sends bucket 0 for fresh data. If a fresh page comes back short,
		// it asks again with bucket −1 and the missing count; for example, 12 rows lead to bucket
		// −1 with limit 8.
		request.PutInt("b", bucket); // bucket (vi tri muon lay trong server)
		request.PutInt("limit", limit); // gioi han so luong tra ve
		SmartFoxConnection.send("get_replay", request);
	}
	
	public static void scoutRevenge(string playerTag, int enemyLv, string enemyName) {
		ISFSObject data = SFSObject.NewInstance();
		data.PutUtfString("e_tag", playerTag);
		data.PutUtfString("name", enemyName);
		data.PutInt("lv", enemyLv);
		SmartFoxConnection.send("scout_revenge", data);
	}

	/// <summary>
	/// bucket and date come from the WorldMapReplayData being avenged, as
	/// ReplaySystemController.attackRevenge passes them.
	/// </summary>
	public static void attackRevenge(string enemyTag, int bucket, long date) {
		ISFSObject data = SFSObject.NewInstance();
		data.PutUtfString("u", SmartFoxConnection.playerTag);
		data.PutInt("revenge", 1);
		data.PutInt("v", BattleVersion.BATTLE_VERSION);
		data.PutInt("f", (int)ReplayFunction.WorldMap);
		data.PutInt("b", bucket);
		data.PutUtfString("e_tag", enemyTag);
		data.PutInt("type",2);
		data.PutLong("d", date);
		SmartFoxConnection.send("atk_revenge", data);
	}

}
