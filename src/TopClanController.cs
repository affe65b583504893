using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// The top clans board, built as the top players are: "top_clan" ranks the clan tags ("ps" of
/// "m", "score", "rank"), then clan_get_info fills each clan's info ten tags at a time.
/// </summary>
public class TopClanController : OnGetTopTaskCallBack {
	private const string REQUEST_ID = "top_clan";

	private static TopClanController _instance;

	public static TopClanController instance {
		get {
			if (_instance == null) {
				_instance = new TopClanController();
			}
			return _instance;
		}
	}

	private TopTaskController controller;
	private OnChangeTop callback;
	private List<ClanData> _topClanList = new List<ClanData>();

	/// <summary>
	/// The clans whose info has come, in rank order.
	/// </summary>
	public List<ClanData> topClanList {
		get { return _topClanList.FindAll(c => c.isSetData); }
	}

	/// <summary>
	/// Starts again from an empty board; a reply to an earlier request reaches no one.
	/// </summary>
	public static void request(OnChangeTop callback) {
		if (_instance != null) {
			_instance.clearOldData();
		}
		_instance = null;
		instance.callback = callback;
		GlobalService.getTopClan();
	}

	public void removeCallBack() {
		callback = null;
	}

	private void clearOldData() {
		callback = null;
		if (controller != null) {
			controller.cancel();
			controller = null;
		}
	}

	public static void onConnectionLost() {
		_instance = null;
	}

	public void onExtension(string cmd, ISFSObject o) {
		if (REQUEST_ID.Equals(cmd)) {
			_topClanList.Clear();
			List<string> tags = new List<string>();
			ISFSArray top = o.GetSFSArray("ps");
			for (int i = 0; top != null && i < top.Count; i++) {
				ClanData clan = new ClanData(top.GetSFSObject(i));
				_topClanList.Add(clan);
				tags.Add(clan.clanTag);
			}
			if (controller != null) {
				controller.cancel();
			}
			controller = new TopTaskController(tags, "clan_tag_arr", ClanMessages.clanInfoFields(), "clan_get_info", this, REQUEST_ID);
			LeaderboardController.addTop(controller);
			controller.startGet();
		}
	}

	public void OnGetResult(ISFSObject result, string state) {
		if (!REQUEST_ID.Equals(state)) {
			return;
		}
		ISFSArray arr = result.GetSFSArray("arr");
		for (int i = 0; arr != null && i < arr.Count; i++) {
			ISFSObject info = arr.GetSFSObject(i);
			ClanData clan = _topClanList.Find(c => c.clanTag == info.GetUtfString("ts"));
			if (clan != null) {
				clan.setData(info);
			}
		}
		if (callback != null) {
			callback.onChangeData();
		}
		if (controller.state == TopTaskState.idle) {
			controller.getMore();
		}
	}
}
