/*
 * Loads the level leaderboard in two stages and reports changes to a single OnChangeTop listener.
 * A request asks GlobalService for the ranking, and the "top_lv" reply reaches onExtension.
 * onExtension makes a TopPlayer per tag, skipping tags in the remote admin_accounts list, sorts
 * the rows and hands the tags to a TopTaskController. That controller fetches profile fields in
 * batches through OnGetResult, which fills the matching rows and then either asks for another
 * batch or notifies the listener.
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

public class TopLevelController : OnGetTopTaskCallBack {

	#region Private Variables
	private static TopLevelController _instance;

	private SmartFox sfs;

	private TopTaskController controller;

	private OnChangeTop callback;

	private List<TopPlayer> _topPlayerList = new List<TopPlayer>();

	private bool isSending = false;

	private List<string> adminAccountTags = new List<string> ();
	#endregion
	private TopLevelController () {}
	/// <summary>
	/// Lazily creates the shared instance and reads the admin tag list once per instance, so a
	/// changed remote setting takes effect only when a new instance is created.
	/// </summary>
	public static TopLevelController instance {
		get {
			if (_instance == null) {
				_instance = new TopLevelController();
				_instance.adminAccountTags = _instance.getAdminAccountList ();
			}
			return _instance;
		}
	}
	
	/// <summary>
	/// Returns a fresh list of the loaded rows plus any placeholders, in the backing list's current
	/// order.
	/// </summary>
	public List<TopPlayer> topLevelList {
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
	/// Clearing the old instance's callback before discarding it means a batch still reporting to
	/// that object cannot notify anyone. The new instance starts with isSending false and an empty
	/// list.
	/// </summary>
	public static void request (OnChangeTop callback) {
		if (_instance != null) {
			_instance.callback = null;
		}
		_instance = null;
		instance._request (callback);
	}

	private void _request (OnChangeTop callback){
		this.callback = callback;
		getTopLevelPlayer();
		_topPlayerList.Clear ();
	}

	public void removeCallBack () {
		callback = null;
	}

	private void getTopLevelPlayer(){
		if (!isSending) {
			isSending = true;
			GlobalService.getTopLevelPlayer ();
		}
	}

	/// <summary>
	/// Adds a rank-51 placeholder and notifies the listener so a loading row can appear, then
	/// requests the next batch. OnGetResult removes the placeholder when that batch arrives.
	/// Nothing happens unless the batch controller is idle.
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
	/// Results for any state other than "top_lv" are ignored. Example: if the first batch fills 8
	/// rows, 8 &lt; 10 with an idle controller fetches another batch without notifying. Once 10 or
	/// more rows are filled, or the controller is no longer idle, the listener is notified.
	/// </summary>
	public void OnGetResult (ISFSObject result,string state)
	{
		if ("top_lv".Equals (state)){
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
			if (topLevelList.Count < 10 && controller.state == TopTaskState.idle) {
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
	/// Resets isSending so a later request can send again. The new rows have no profile data yet,
	/// so topLevelList stays empty until the first batch is applied.
	/// </summary>
	public void onExtension (string cmd, ISFSObject o){
		if ("top_lv".Equals (cmd)){
			isSending = false;
			ISFSArray top = o.GetSFSArray ("ps");
			List<string> list = new List<string> ();
			ISFSObject topUser = null;
			TopPlayer p = null;
			for (int i=0; i<top.Count; i++) {
				topUser = top.GetSFSObject (i);
				if (adminAccountTags.Contains (topUser.GetUtfString ("m"))) {
					continue;
				}
				p = new TopPlayer (topUser);
				_topPlayerList.Add (p);
				list.Add(topUser.GetUtfString("m"));
			}
			_topPlayerList.Sort (new TopPlayerSort());
			startGet (list);
		}
	}

	/// <summary>
	/// Each tag from the comma-separated setting is kept only once, even if it repeats.
	/// </summary>
	private List<string> getAdminAccountList () {
		string tagsString = UARemoteSettings.getString ("admin_accounts");
		List<string> result = new List<string> ();
		string [] tags = tagsString.Split (',');
		foreach (string _s in tags) {
			if (!result.Contains (_s)) {
				result.Add (_s);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Cancels any previous batch controller first, so only one fetch at a time reports here. The
	/// field list limits each fetched user object to the fields that TopPlayer.setData reads, plus
	/// "u", the tag that OnGetResult matches on.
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
		controller = new TopTaskController (list,"ps",onlyFields,"get_user_data",this,"top_lv");
		LeaderboardController.addTop (controller);
		controller.startGet ();
	}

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

	private TopPlayer getTopPlayerByTag (string tag){
		for(int i=0; i<_topPlayerList.Count; i++){
			if (_topPlayerList[i].playerTag == tag){
				return _topPlayerList[i];
			}
		}
		return null;
	}

	public TopPlayer getUser (string playerTag) {
		for (int i=0; i<_topPlayerList.Count;i++){
			if (playerTag.Equals (_topPlayerList [i].playerTag)) {
				return _topPlayerList [i];
			}
		}
		return null;
	}
}
