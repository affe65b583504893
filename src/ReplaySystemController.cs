using System;
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// Singleton for the world-map replay list, its paging and the revenge flow.
/// </summary>
public class ReplaySystemController {
	
	private static ReplaySystemController _instance;
	public const int LIMIT = 20; // gioi han se doc duoc tu server
	public const long OLD_DATA_TIME = 10000; // dien ra trong ngan nhat la 10s. Neu > 10s tinh la du lieu cu
	private int bucket;
	private long receivedDataTime;
	private WorldMapReplayData currentRevengeData;
	private ArrayList worldmapReplayListCallback;

	private ReplaySystemController() {
		replayList = new List<WorldMapReplayData>();
		bucket = 0;
		worldmapReplayListCallback = new ArrayList();
	}
	
	public static ReplaySystemController instance {
		get {
			if (_instance == null) {
				_instance = new ReplaySystemController();
			}
			return _instance;
		}
	}

    public List<WorldMapReplayData> replayList { get; private set; }

	public bool isGetData { get; private set; }
	
    /// <summary>
    /// Duplicates are ignored by reference. With notifyMeNow the listener gets the current list at
    /// once, even if it is empty.
    /// </summary>
    public void addWorldmapReplayListCallback(WorldmapReplayListCallback callback, bool notifyMeNow = true) {
		for (int i = 0; i < worldmapReplayListCallback.Count; i++) {
			if (worldmapReplayListCallback[i] == callback) { // kiem tra da add vao roi thi khong add nua
				return;
			}
		}
		worldmapReplayListCallback.Add(callback);
		if (notifyMeNow) {
			callback.updateReplayList(replayList);	
		}
	}

	public void removeWorldmapReplayListCallback(WorldmapReplayListCallback callback) {
		worldmapReplayListCallback.Remove(callback);
	}

	/// <summary>
	/// Listeners receive the shared list instance, not a copy.
	/// </summary>
	private void notifyWorldmapReplayListCallback() {
		for (int i = 0; i < worldmapReplayListCallback.Count; i++) {
			((WorldmapReplayListCallback)worldmapReplayListCallback[i]).updateReplayList(replayList);
		}
	}

	/// <summary>
	/// Before any response receivedDataTime is 0, so the data counts as old.
	/// </summary>
	public bool isOldData() {
		long current = GameUtils.getCurrentTimeJava();
		long distance = current - receivedDataTime;
		return distance >= OLD_DATA_TIME;
	}

	public void onExtensionResponse(string cmd, ISFSObject data) {
		if ("get_replay".Equals(cmd)) {
			handleGetReplay(data);
			// Listeners are notified after every get_replay response, including a short first page
			// that triggers a follow-up request.
			notifyWorldmapReplayListCallback();
		}
		else if ("scout_revenge".Equals(cmd)) {
			HandleScoutRevenge(data);
		}
	}

	private void handleGetReplay(ISFSObject data) {
		int function = data.GetInt("f");
		if (function == (int)ReplayFunction.WorldMap) {
			receivedDataTime = GameUtils.getCurrentTimeJava();

			// Only bucket 0 clears the list, so the bucket -1 follow-up appends to the first page.
			if (bucket == 0) { // lấy dữ liệu mới, xóa dữ liệu cũ
				replayList.Clear();
			}
			var replays = data.GetSFSArray("arr");
			for (int i = 0; i < replays.Count; i++) {
				replayList.Add(new WorldMapReplayData(replays.GetSFSObject(i)));
			}
			// trong truong hop lay tu server lan dau
			if (replays.Count < LIMIT && bucket == 0) {
				bucket--; // nếu đang lấy dữ liệu mới mà không đủ dữ liệu (nghĩa là cũng sẽ không có dữ liệu cũ) cần gọi lại lần nữa để lấy dữ liệu cũ kèm theo dữ liệu mới
				if (replays.Count < LIMIT) {
					// For example, 12 entries on the first page means 8 are requested. isGetData
					// stays false until that second response, which takes the else branch and
					// resets bucket to 0.
					int limit = LIMIT - replays.Count;
					requestFromServer(limit);
				}
			} else {
				isGetData = true;
				bucket = 0;
			}
		}
	}

	private void HandleScoutRevenge(ISFSObject o) {
		bool isOnline = o.GetBool("online");
		string tag = o.GetUtfString("e_tag");
		// An online enemy or a missing tag aborts: a notice is shown, the cloud is hidden and the
		// pending revenge data is dropped.
		if (isOnline || string.IsNullOrEmpty(tag)) {
			new EnemyIsOnlineNotifycationAdapter().show();
			CloudCoverController.getIns().hide(); // ẩn mây
			currentRevengeData = null;
			return;
		}
		// Troops, the flag and the environment are all put into o before the adapter is built from
		// it.
		RuntimeCenterData.addMyTroops2BattleData(o); // thêm dữ liệu quân của người chơi vào data battle
		o.PutBool("changeQtiUnit", false); // cho phep su dung lai qti unit trong lan danh revenge
		ISFSObject environment = RuntimeCenterData.createEnvironment();
		o.PutSFSObject("environment", environment);
		RuntimeCenterData.currentBattleAdpater = new RevengeBattleAdapter(o, tag, currentRevengeData);
		ScreenManager.ShowBatleScene();
	}

	/// <summary>
	/// Listeners are dropped too, so screens must register again after reconnecting.
	/// </summary>
	public void onConnectionLost() {
		replayList.Clear();
		bucket = 0;
		worldmapReplayListCallback.Clear();
	}

	public void requestFromServer(int limit = LIMIT) {
		isGetData = false;
		ReplayService.requestFromServer(limit, bucket);
	}

	/// <summary>
	/// An empty tag only hides the cloud and sends nothing. Otherwise the replay is remembered for
	/// the scout response.
	/// </summary>
	public void scoutRevenge(string playerTag, int enemyLv, string enemyName, WorldMapReplayData replayData) { 
		if (string.IsNullOrEmpty(playerTag)) {
			CloudCoverController.getIns().hide();  // ẩn mây
		} else {
			currentRevengeData = replayData;
			ReplayService.scoutRevenge(playerTag, enemyLv, enemyName);
		}
	}

	public void attackRevenge(string enemyTag) {
		if (string.IsNullOrEmpty(enemyTag)) {
			return;
		}
		// Relies on the data stored by scoutRevenge. It is cleared afterwards, so each attack
		// needs a fresh scout.
		ReplayService.attackRevenge(enemyTag, currentRevengeData.bucket, currentRevengeData.date);
		currentRevengeData.updateStateRevenge();
		currentRevengeData = null;
	}
}
