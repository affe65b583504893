using System.Collections.Generic;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using UnityEngine;

/// <summary>
/// The local player's clan: its room (named after the clan tag), its info (clan_get_info, then the
/// room variables of the same keys as they change) and its members (clan_get_members). The panels
/// register callbacks; SmartFoxConnection hands it the server's events.
/// </summary>
public class ClanManager : ICallbackPerform {
	private const long KICK_LEADER_AWAY_TIME = 7L * 24 * 3600 * 1000;

	private static ClanManager _instance;

	public static ClanManager instance {
		get {
			if (_instance == null) {
				_instance = new ClanManager();
			}
			return _instance;
		}
	}

	public Room clanRoom;
	public ISFSObject dataClanInfo;
	public ISFSArray arrClanMember = SFSArray.NewInstance();
	public List<ClanMember> listMembers = new List<ClanMember>();
	public ClanPlayerState currentPlayerState = ClanPlayerState.None;

	private ClanMessages.GetClanInfoMessage clanInfoMessage;
	private List<OnClanInfoCallback> clanInfoCallbacks = new List<OnClanInfoCallback>();
	private List<OnClanMemberCallback> clanMemberCallbacks = new List<OnClanMemberCallback>();
	private List<UserClanCallback> userClanCallbacks = new List<UserClanCallback>();

	private class UserClanCallback {
		public OnUserClanCallback callback;
		public string playerTag;
		public bool allPlayers;
	}

	#region Clan info
	public string getClanTag() {
		return SmartFoxConnection.clanTag;
	}

	public bool haveClanTag() {
		return !string.IsNullOrEmpty(getClanTag());
	}

	public string getClanName() {
		return dataClanInfo == null ? string.Empty : dataClanInfo.GetUtfString("ns");
	}

	public int getClanPoint() {
		return dataClanInfo == null ? 0 : dataClanInfo.GetInt("pi");
	}

	public int getClanQuota() {
		return dataClanInfo == null ? 0 : dataClanInfo.GetInt("quota");
	}

	public int getClanLogo() {
		return dataClanInfo == null ? 0 : dataClanInfo.GetInt("li");
	}

	/// <summary>
	/// Asks the server for the clan's info; the answer for the player's own clan becomes
	/// dataClanInfo and goes to the info callbacks.
	/// </summary>
	public void getClanInfo(string clanTag) {
		clanInfoMessage = new ClanMessages.GetClanInfoMessage(clanTag, clanTag);
		clanInfoMessage.addCallback(this).exe();
	}

	public void perform(object o) {
		if (o == clanInfoMessage && clanInfoMessage.output != null && getClanTag().Equals(clanInfoMessage.output.GetUtfString("ts"))) {
			dataClanInfo = clanInfoMessage.output;
			foreach (string key in dataClanInfo.GetKeys()) {
				notifyClanInfo(key);
			}
		}
	}

	private void notifyClanInfo(string key) {
		foreach (OnClanInfoCallback c in clanInfoCallbacks.ToArray()) {
			notifyClanInfo(c, key);
		}
	}

	private void notifyClanInfo(OnClanInfoCallback c, string key) {
		ISFSObject d = dataClanInfo;
		switch (key) {
			case "ns": c.OnClanNameChanged(d.GetUtfString(key)); break;
			case "quota": c.OnClanQuotaChanged(d.GetInt(key)); break;
			case "ds": c.OnClanDescriptionChanged(d.GetUtfString(key)); break;
			case "li": c.OnClanLogoChanged(d.GetInt(key)); break;
			case "pi": c.OnClanPointChanged(d.GetInt(key)); break;
			case "scroll": c.OnClanScrollChanged(d.GetInt(key)); break;
			case "eti": c.OnClanEntryChanged(d.GetInt(key)); break;
			case "ti": c.OnClanTypeChanged(d.GetInt(key)); break;
			case "required_lv": c.OnRequireLvChanged(d.GetInt(key)); break;
			case "required_vp": c.OnRequireVpChanged(d.GetInt(key)); break;
		}
	}
	#endregion

	#region Members
	/// <summary>
	/// The member who takes over from a leader who steps down: the highest role, then the most VP.
	/// </summary>
	public ClanMember getNewLeaderInClan(ClanMember leader) {
		ClanMember best = null;
		foreach (ClanMember m in listMembers) {
			if (m.memberTag == leader.memberTag) {
				continue;
			}
			if (best == null || m.memberRole > best.memberRole || (m.memberRole == best.memberRole && m.memberVP > best.memberVP)) {
				best = m;
			}
		}
		return best;
	}

	/// <summary>
	/// A leader away for a week may be demoted by the other members.
	/// </summary>
	public bool canKickLeader(long lastLoginTime) {
		return GameUtils.getCurrentTimeJava() - lastLoginTime >= KICK_LEADER_AWAY_TIME;
	}

	public void clanLeave(string playerTag) {
		GlobalService.clanLeave(playerTag);
	}

	private void handleMembers(ISFSObject o) {
		if (!getClanTag().Equals(o.GetUtfString("ts"))) {
			return;
		}
		arrClanMember = o.GetSFSArray("arr") ?? SFSArray.NewInstance();
		listMembers = new List<ClanMember>();
		for (int i = 0; i < arrClanMember.Count; i++) {
			listMembers.Add(new ClanMember(arrClanMember.GetSFSObject(i)));
		}
		foreach (OnClanMemberCallback c in clanMemberCallbacks.ToArray()) {
			c.OnClanMemberChanged(arrClanMember);
			c.OnClanMemberInFoChanged(listMembers);
		}
	}

	/// <summary>
	/// The answer names the member ("u") and the role given ("role").
	/// </summary>
	private void handlePromote(ISFSObject o) {
		string tag = o.GetUtfString("u");
		foreach (ClanMember m in listMembers) {
			if (m.memberTag == tag) {
				m.memberRole = o.GetInt("role");
			}
		}
		notifyRoleChanged();
	}

	private void notifyRoleChanged() {
		foreach (OnClanMemberCallback c in clanMemberCallbacks.ToArray()) {
			c.OnClanMemberRoleChanged(listMembers);
		}
	}
	#endregion

	#region Logo
	// A logo id holds its three layers: background * 10000 + middle * 100 + foreground.
	public static int getBackgroundID(int logo) {
		return logo / 10000;
	}

	public static int getMiddleID(int logo) {
		return logo / 100 % 100;
	}

	public static int getForegroundID(int logo) {
		return logo % 100;
	}

	public static int getLogoID(int backgroundId, int middleId, int foregroundId) {
		return backgroundId * 10000 + middleId * 100 + foregroundId;
	}

	public static Sprite getLogoBackground(int id) {
		return ResourceManager.loadSprite(ResourceManager.P_UI_CLAN + "Background/" + id);
	}

	public static Sprite getLogoMiddle(int id) {
		return ResourceManager.loadSprite(ResourceManager.P_UI_CLAN + "Middle/" + id);
	}

	public static Sprite getLogoForeground(int id) {
		return ResourceManager.loadSprite(ResourceManager.P_UI_CLAN + "Foreground/" + id);
	}
	#endregion

	public static string getRoleFromInt(int role) {
		if (role == 9) {
			return new LeaderLanguage().getText();
		}
		if (role == 8) {
			return new ViceLeaderLanguage().getText();
		}
		return "member";
	}

	public static string getTypeClan(int type) {
		if (type == (int)ClanTypeEnum.Collaborative) {
			return ClanTypeEnum.Collaborative.ToString();
		}
		return new OpenLanguage().getText();
	}

	#region Callbacks
	public void addClanInfoCallback(OnClanInfoCallback callback, bool callbackNow) {
		if (!clanInfoCallbacks.Contains(callback)) {
			clanInfoCallbacks.Add(callback);
		}
		if (callbackNow && dataClanInfo != null) {
			foreach (string key in dataClanInfo.GetKeys()) {
				notifyClanInfo(callback, key);
			}
		}
	}

	public void removeClanInfoCallback(OnClanInfoCallback callback) {
		clanInfoCallbacks.Remove(callback);
	}

	public void addClanMemberCallback(OnClanMemberCallback callback, bool callbackNow) {
		if (!clanMemberCallbacks.Contains(callback)) {
			clanMemberCallbacks.Add(callback);
		}
		if (callbackNow && listMembers.Count > 0) {
			callback.OnClanMemberChanged(arrClanMember);
			callback.OnClanMemberInFoChanged(listMembers);
		}
	}

	public void removeClanMemberCallback(OnClanMemberCallback callback) {
		clanMemberCallbacks.Remove(callback);
	}

	/// <summary>
	/// The callback hears playerTag joining and leaving the clan room, and every other player
	/// too when allPlayers; callbackNow tells it at once whether playerTag is in the room.
	/// </summary>
	public void addUserClanCallback(OnUserClanCallback callback, string playerTag, bool allPlayers, bool callbackNow) {
		removeUserClanCallback(callback);
		UserClanCallback c = new UserClanCallback();
		c.callback = callback;
		c.playerTag = playerTag;
		c.allPlayers = allPlayers;
		userClanCallbacks.Add(c);
		if (callbackNow) {
			bool isItMe = playerTag == SmartFoxConnection.playerTag;
			if (clanRoom != null) {
				callback.OnJoinClanRoom(playerTag, isItMe);
			} else {
				callback.OnLeaveClanRoom(playerTag, isItMe);
			}
		}
	}

	public void removeUserClanCallback(OnUserClanCallback callback) {
		userClanCallbacks.RemoveAll(c => c.callback == callback);
	}

	private void notifyUserClan(string playerTag, bool isItMe, bool joined) {
		foreach (UserClanCallback c in userClanCallbacks.ToArray()) {
			if (!c.allPlayers && c.playerTag != playerTag) {
				continue;
			}
			if (joined) {
				c.callback.OnJoinClanRoom(playerTag, isItMe);
			} else {
				c.callback.OnLeaveClanRoom(playerTag, isItMe);
			}
		}
	}
	#endregion

	#region Server events
	private bool isClanRoom(Room room) {
		return room != null && haveClanTag() && room.Name == getClanTag();
	}

	/// <summary>
	/// Joining the clan's room means the player is in the clan: its info and members are loaded.
	/// </summary>
	public void onJoinRoom(User user, Room room) {
		if (!isClanRoom(room)) {
			return;
		}
		clanRoom = room;
		currentPlayerState = ClanPlayerState.None;
		getClanInfo(room.Name);
		GlobalService.clanMember(room.Name);
		notifyUserClan(user.Name, true, true);
	}

	public void onLeaveRoom(User user, Room room) {
		if (clanRoom == null || room == null || room.Name != clanRoom.Name) {
			return;
		}
		if (user.IsItMe) {
			clanRoom = null;
			dataClanInfo = null;
			arrClanMember = SFSArray.NewInstance();
			listMembers = new List<ClanMember>();
		}
		notifyUserClan(user.Name, user.IsItMe, false);
	}

	public void onRoomVariableChanged(List<string> changedVars, Room room) {
		if (clanRoom == null || room == null || room.Name != clanRoom.Name || dataClanInfo == null) {
			return;
		}
		foreach (string key in changedVars) {
			RoomVariable v = room.GetVariable(key);
			if (v == null) {
				continue;
			}
			if (v.Type == VariableType.STRING) {
				dataClanInfo.PutUtfString(key, v.GetStringValue());
			} else if (v.Type == VariableType.INT) {
				dataClanInfo.PutInt(key, v.GetIntValue());
			} else {
				continue;
			}
			notifyClanInfo(key);
		}
	}

	public void onUserVariableChanged(List<string> changedVars, User user) {
		if (user == null || !user.IsItMe) {
			return;
		}
		if (changedVars.Contains("ts")) {
			currentPlayerState = ClanPlayerState.None;
		}
		if (changedVars.Contains("role")) {
			notifyRoleChanged();
		}
	}

	public void onExtensionResponse(string cmd, ISFSObject o) {
		if ("clan_get_members".Equals(cmd)) {
			handleMembers(o);
		} else if ("clanPromote".Equals(cmd)) {
			handlePromote(o);
		} else if ("clanJoin".Equals(cmd) || "clanCreate".Equals(cmd)) {
			// A refused request ends here; an accepted one ends when the clan tag is set.
			if (o.GetInt("ec") != 0) {
				currentPlayerState = ClanPlayerState.None;
			}
		}
	}

	/// <summary>
	/// The callbacks stay with their panels; the clan is loaded again at the next login.
	/// </summary>
	public void onConnectionLost() {
		clanRoom = null;
		dataClanInfo = null;
		arrClanMember = SFSArray.NewInstance();
		listMembers = new List<ClanMember>();
		currentPlayerState = ClanPlayerState.None;
	}
	#endregion
}
