using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

/// <summary>
/// The clan campaign as the clan room's variables tell it, from SmartFoxConnection's room and user
/// events: "camp_id" (the running campaign, 0 for none), "camp_end" (its end, server ms),
/// "campaigns" (each campaign the clan can start, by id: name, force_point, scroll), and for each
/// land of a map "{prefix}_{landId}" (its data; "win" once the clan took it),
/// "{prefix}_{landId}_attacking" (while a member fights there) and "{prefix}_roads" (the ids of the
/// lands open to attack). The player's attacks left are the user variable "camp_turn".
/// </summary>
public class ClanCampaignManager {
	public const string CAMPAIGN_PREFIX = "land";

	private class LandCallback {
		public IClanLandCallback callback;
		public int landId;
		public string prefix;
	}

	private static ClanCampaignManager _instance;

	public static ClanCampaignManager instance {
		get {
			if (_instance == null) {
				_instance = new ClanCampaignManager();
			}
			return _instance;
		}
	}

	private Room room;
	private List<ICampaignIdChangedHandler> campaignIdHandlers = new List<ICampaignIdChangedHandler>();
	private List<IMemberTurnCampaignChangedHandler> memberTurnHandlers = new List<IMemberTurnCampaignChangedHandler>();
	private List<LandCallback> landCallbacks = new List<LandCallback>();

	public int campaignId { get; private set; }

	public long campEndTime { get; private set; }

	/// <summary>The handler hears the current campaign at once, then each change.</summary>
	public void addCampaignIdChangedHandler(ICampaignIdChangedHandler handler) {
		if (!campaignIdHandlers.Contains(handler)) {
			campaignIdHandlers.Add(handler);
		}
		handler.OnCampaignIdChanged();
	}

	public void removeCampaignIdChangedHandler(ICampaignIdChangedHandler handler) {
		campaignIdHandlers.Remove(handler);
	}

	/// <summary>The handler hears the player's attacks left at once, then each change.</summary>
	public void addMemberTurnChangedHandler(IMemberTurnCampaignChangedHandler handler) {
		if (!memberTurnHandlers.Contains(handler)) {
			memberTurnHandlers.Add(handler);
		}
		User me = SmartFoxConnection.getMe();
		if (me != null) {
			handler.OnMemberTurnChanged(me.Name, getTurn(me));
		}
	}

	public void removeMemberTurnChangedHandler(IMemberTurnCampaignChangedHandler handler) {
		memberTurnHandlers.Remove(handler);
	}

	/// <summary>
	/// The callback hears the lands of the prefix: the one of landId, or all of them when landId
	/// is below zero.
	/// </summary>
	public void addClanCampaignCallback(IClanLandCallback callback, int landId, string prefix) {
		LandCallback c = new LandCallback();
		c.callback = callback;
		c.landId = landId;
		c.prefix = prefix;
		landCallbacks.Add(c);
	}

	public void removeClanCampaignCallback(IClanLandCallback callback) {
		landCallbacks.RemoveAll(c => c.callback == callback);
	}

	/// <summary>The campaign of this id that the clan can start, or null.</summary>
	public ISFSObject getCampaignData(int id) {
		ISFSObject campaigns = getObject("campaigns");
		return campaigns == null ? null : campaigns.GetSFSObject(id.ToString());
	}

	public ISFSObject getLandData(string prefix, int landId) {
		return getObject(prefix + "_" + landId);
	}

	public bool isLandAttacking(string prefix, int landId) {
		return getVariable(prefix + "_" + landId + "_attacking") != null;
	}

	/// <summary>The ids of the lands the clan room holds for the prefix, in the room's order.</summary>
	public List<int> getLandIds(string prefix) {
		List<int> ids = new List<int>();
		if (room != null) {
			foreach (RoomVariable v in room.GetVariables()) {
				int landId;
				if (isLandVariable(v.Name, prefix, out landId) && !v.Name.EndsWith("_attacking")) {
					ids.Add(landId);
				}
			}
		}
		return ids;
	}

	/// <summary>The names of the lands open to attack: their ids, as the map names their places.</summary>
	public List<string> getRoads(string prefix) {
		List<string> roads = new List<string>();
		RoomVariable v = getVariable(prefix + "_roads");
		if (v != null) {
			ISFSArray ids = v.GetSFSArrayValue();
			for (int i = 0; i < ids.Count; i++) {
				roads.Add(ids.GetInt(i).ToString());
			}
		}
		return roads;
	}

	/// <summary>The victory points: the start points of the campaign lands the clan took.</summary>
	public int getCampaignPoint() {
		int point = 0;
		foreach (int landId in getLandIds(CAMPAIGN_PREFIX)) {
			if (ClanLandUtil.isWinLand(landId, CAMPAIGN_PREFIX)) {
				point += getLandData(CAMPAIGN_PREFIX, landId).GetInt("start_point");
			}
		}
		return point;
	}

	/// <summary>True once the clan took the campaign's capital (land type 0).</summary>
	public bool isWinCapital() {
		foreach (int landId in getLandIds(CAMPAIGN_PREFIX)) {
			if (getLandData(CAMPAIGN_PREFIX, landId).GetInt("type") == 0 && ClanLandUtil.isWinLand(landId, CAMPAIGN_PREFIX)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>The clan room is the room ClanManager took as the player's clan room.</summary>
	public void handleRoomJoin(BaseEvent e) {
		Room joined = e.Params["room"] as Room;
		if (joined != null && joined == ClanManager.instance.clanRoom) {
			room = joined;
			readCampaign();
		}
	}

	public void handleRoomExit(BaseEvent e) {
		User user = e.Params["user"] as User;
		if (room != null && user != null && user.IsItMe && e.Params["room"] == room) {
			room = null;
			readCampaign();
		}
	}

	public void handleRoomVariablesUpdate(List<string> changedVars, Room room) {
		if (room == null || room != this.room) {
			return;
		}
		if (changedVars.Contains("camp_id") || changedVars.Contains("camp_end") || changedVars.Contains("campaigns")) {
			readCampaign();
		}
		List<string> prefixes = new List<string>();
		foreach (string name in changedVars) {
			string[] parts = name.Split('_');
			int landId;
			if (parts.Length < 2 || !isLandVariable(name, parts[0], out landId)) {
				continue;
			}
			if (!prefixes.Contains(parts[0])) {
				prefixes.Add(parts[0]);
			}
			foreach (LandCallback c in landCallbacks.ToArray()) {
				if (c.prefix != parts[0] || (c.landId >= 0 && c.landId != landId)) {
					continue;
				}
				if (parts.Length == 3) {
					c.callback.OnLandIsAttacking(campaignId, landId, parts[0], isLandAttacking(parts[0], landId));
				} else {
					ISFSObject land = getLandData(parts[0], landId);
					c.callback.OnLandDataChanged(campaignId, landId, parts[0], land);
					if (land != null && land.GetBool("win")) {
						c.callback.OnWinLand(campaignId, landId, parts[0], land);
					}
				}
			}
		}
		foreach (string prefix in prefixes) {
			foreach (LandCallback c in landCallbacks.ToArray()) {
				if (c.prefix == prefix) {
					c.callback.OnCompletedNotifyAllLands(campaignId, c.landId, prefix);
				}
			}
		}
	}

	public void handleUserVariablesUpdate(List<string> changedVars, User user) {
		if (user == null || !user.IsItMe || !changedVars.Contains("camp_turn")) {
			return;
		}
		int turn = getTurn(user);
		foreach (IMemberTurnCampaignChangedHandler h in memberTurnHandlers.ToArray()) {
			h.OnMemberTurnChanged(user.Name, turn);
		}
	}

	public void OnConnectionLost() {
		room = null;
		campaignId = 0;
		campEndTime = 0;
	}

	private void readCampaign() {
		RoomVariable id = getVariable("camp_id");
		RoomVariable end = getVariable("camp_end");
		campaignId = id == null ? 0 : id.GetIntValue();
		campEndTime = end == null ? 0 : (long)end.GetDoubleValue();
		foreach (ICampaignIdChangedHandler h in campaignIdHandlers.ToArray()) {
			h.OnCampaignIdChanged();
		}
	}

	/// <summary>"{prefix}_{landId}" or "{prefix}_{landId}_attacking".</summary>
	private static bool isLandVariable(string name, string prefix, out int landId) {
		landId = 0;
		string[] parts = name.Split('_');
		return parts[0] == prefix && (parts.Length == 2 || (parts.Length == 3 && parts[2] == "attacking")) && int.TryParse(parts[1], out landId);
	}

	private static int getTurn(User user) {
		UserVariable v = user.GetVariable("camp_turn");
		return v == null ? 0 : v.GetIntValue();
	}

	private RoomVariable getVariable(string name) {
		return room == null ? null : room.GetVariable(name);
	}

	private ISFSObject getObject(string name) {
		RoomVariable v = getVariable(name);
		return v == null ? null : v.GetSFSObjectValue();
	}
}
