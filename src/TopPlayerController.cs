/*
 * Loads the score leaderboard in the same two stages as TopLevelController, but through
 * GlobalService.getLeaderBoardPlayer. It uses "top50" as the state name for both the ranking reply
 * and the batch results, and it keeps every returned tag, with no admin filter. One static
 * instance owns the row list, the batch controller and the single listener.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Entities.Match;
using System.Collections.Generic;

public class TopPlayerController : OnGetTopTaskCallBack {

	#region Private Variables
	private static TopPlayerController _instance;

	private SmartFox sfs;

	private TopTaskController controller;

	private OnChangeTop callback;

	private List<TopPlayer> _topPlayerList = new List<TopPlayer>();

	private bool isSending = false;
	#endregion

	private TopPlayerController () {}

	/// <summary>
	/// Lazily creates the shared instance; unlike the level controller, it loads no admin list.
	/// </summary>
	public static TopPlayerController instance {
		get {
			if (_instance == null) {
				_instance = new TopPlayerController();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Builds a new list on every read, holding only the loaded rows and placeholders, so callers
	/// may change it without touching the backing list.
	/// </summary>
	public List<TopPlayer> topPlayerList {
		get {
			List<TopPlayer> _list = new List<TopPlayer> ();
			for (int i=0; i<_topPlayerList.Count; i++) {
				if (_topPlayerList[i].isGetData) {
					_list.Add (_topPlayerList[i]);
				}
			}
			return _list;
		}
	}

	/// <summary>
	/// Clears the previous instance's listener before dropping it, so batches still reporting to
	/// the old object stay silent; the fresh instance can send at once.
	/// </summary>
	public static void request (OnChangeTop callback) {
		if (_instance != null) {
			_instance.callback = null;
		}
		_instance = null;
		instance._request (callback);
	}

	/// <summary>
	/// The list is cleared after the send, but on the fresh instance created by request it is
	/// already empty.
	/// </summary>
	private void _request (OnChangeTop callback){
		this.callback = callback;
		getLeaderboarPlayer();
		_topPlayerList.Clear ();
	}

	public void removeCallBack () {
		callback = null;
	}

	private void getLeaderboarPlayer(){
		if (!isSending) {
			isSending = true;
			GlobalService.getLeaderBoardPlayer ();
		}
	}

	/// <summary>
	/// Shows a rank-51 loading row to the listener before requesting more; the row is dropped by
	/// clearWaiting when the batch result arrives.
	/// </summary>
	public void getMoreData () {
		if (controller != null){
			if (controller.state == TopTaskState.idle) {
				_topPlayerList.Add (new TopPlayer(51));
				callBackChangeData ();
				controller.getMore ();
			}else if (controller.state == TopTaskState.outoflist) {
				
			}
		}
	}
	public void clearOldData(){
		if (controller != null) {
			controller.cancel ();
			controller = null;
		}
	}
	#region OnGetTopTaskCallBack implementation
	/// <summary>
	/// Replaces placeholders with nothing, fills rows whose "u" tag matches, and keeps fetching
	/// while fewer than 10 rows are loaded and the controller is idle. Results not tagged "top50"
	/// are ignored.
	/// </summary>
	public void OnGetResult (ISFSObject result,string state)
	{
		if ("top50".Equals (state)){
			clearWaiting ();
			ISFSArray list = result.GetSFSArray ("arr");
			ISFSObject user = null;
			TopPlayer p = null;
			for (int i=0; i<list.Count; i++) {
				user = list.GetSFSObject (i);
				p = getTopPlayerByTag (user.GetUtfString ("u"));
				if (p != null) {
					p.setData (user);
				}
			}
			if (topPlayerList.Count < 10 && controller.state == TopTaskState.idle) {
				controller.getMore ();
			}else{
				callBackChangeData ();	
			}
		}
	}

	public void OnFinishGetResult ()
	{
	}
	#endregion
	private void callBackChangeData (){
		if (callback != null) {
			callback.onChangeData ();
		}
	}

	public static void onConnectionLost () {
		if (_instance != null) {
			_instance = null;
		}
	}

	/// <summary>
	/// Every ranking entry becomes a row, keyed by its "m" tag; the same tags, in reply order,
	/// become the batch list, while the rows themselves are re-sorted with TopPlayerSort.
	/// </summary>
	public void onExtension (string cmd, ISFSObject o){
		if ("top50".Equals (cmd)){
			isSending = false;
			ISFSArray top = o.GetSFSArray ("ps");
			List<string> list = new List<string> ();
			ISFSObject topUser = null;
			TopPlayer p = null;
			for (int i=0; i<top.Count; i++) {
				topUser = top.GetSFSObject (i);
				p = new TopPlayer (topUser);
				_topPlayerList.Add (p);
				list.Add(topUser.GetUtfString("m"));
			}
			_topPlayerList.Sort (new TopPlayerSort());
			startGet (list);
		}
	}
	
	/// <summary>
	/// Cancels the old batch controller, then registers the new one with LeaderboardController
	/// before starting it.
	/// </summary>
	private void startGet (List<string> list) {
		clearOldData ();
		ISFSArray onlyFields = SFSArray.NewInstance ();
		onlyFields.AddUtfString ("n");
		onlyFields.AddUtfString ("vp");
		onlyFields.AddUtfString ("xp");
		onlyFields.AddUtfString ("is_online");
		onlyFields.AddUtfString("ts");
		onlyFields.AddUtfString ("u");
		controller = new TopTaskController (list,"ps",onlyFields,"get_user_data",this,"top50");
		LeaderboardController.addTop (controller);
		controller.startGet ();
	}

	/// <summary>
	/// Collects the placeholders first and removes them afterwards, so the list is not changed
	/// while it is being scanned.
	/// </summary>
	private void clearWaiting () {
		List<TopPlayer> toRemove = new List<TopPlayer> ();
		for (int i=0; i<_topPlayerList.Count; i++) {
			if (_topPlayerList[i].isWaiting){
				toRemove.Add (_topPlayerList[i]);
			}
		}
		for (int i=0; i<toRemove.Count; i++) {
			_topPlayerList.Remove (toRemove[i]);
		}
	}

	/// <summary>
	/// Uses ==, so a null tag simply finds nothing.
	/// </summary>
	private TopPlayer getTopPlayerByTag (string tag){
		for(int i=0; i<_topPlayerList.Count; i++){
			if (_topPlayerList[i].playerTag == tag){
				return _topPlayerList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Calls Equals on its argument, so a null playerTag throws a NullReferenceException instead of
	/// returning null.
	/// </summary>
	public TopPlayer getUser (string playerTag) {
		for (int i=0; i<_topPlayerList.Count;i++){
			if (playerTag.Equals (_topPlayerList [i].playerTag)) {
				return _topPlayerList [i];
			}
		}
		return null;
	}
}
