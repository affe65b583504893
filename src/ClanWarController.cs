using System.Collections.Generic;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

/// <summary>
/// The clan war as the clan room's variables tell it, from SmartFoxConnection's events:
/// "clanwar_id" (the war the clan's lands defend) and "oponent_clanwar_id" (the war of the clan it
/// attacks), 0 while no war runs. The lands of the war are the room's "war_{landId}" variables,
/// which ClanCampaignManager reads.
/// </summary>
public class ClanWarController {
	private static ClanWarController _instance;

	public static ClanWarController instance {
		get {
			if (_instance == null) {
				_instance = new ClanWarController();
			}
			return _instance;
		}
	}

	private Room room;

	public int clanwar_id { get; private set; }

	public int oponent_clanwar_id { get; private set; }

	/// <summary>The troops the player defends with: the unit types in use at home.</summary>
	public int[] getAllTroopsSubmitPattern() {
		return RuntimeCenterData.myUse.GetIntArray("unitsuse");
	}

	public void onJoinRoom(User user, Room room) {
		if (room != null && room == ClanManager.instance.clanRoom) {
			this.room = room;
			readWar();
		}
	}

	public void onLeaveRoom(User user, Room room) {
		if (this.room != null && user != null && user.IsItMe && room == this.room) {
			this.room = null;
			readWar();
		}
	}

	public void onRoomVariableChanged(List<string> changedVars, Room room) {
		if (room != null && room == this.room && (changedVars.Contains("clanwar_id") || changedVars.Contains("oponent_clanwar_id"))) {
			readWar();
		}
	}

	/// <summary>A reward of the war shows its ship on the clan war map.</summary>
	public void onUserVariableChanged(List<string> changedVars, User user) {
		if (user != null && user.IsItMe && changedVars.Contains("war_reward") && CampaignSceneController.instance != null) {
			CampaignSceneController.instance.layoutMap();
		}
	}

	public void onExtensionResponse(string cmd, ISFSObject data) {
		if ("start_clan_war".Equals(cmd) && !data.ContainsKey("errorCode")) {
			new LanvonoStartClanWarTracking(data.GetInt("clanwar_id")).track();
		}
	}

	public void onConnectionLost() {
		room = null;
		clanwar_id = 0;
		oponent_clanwar_id = 0;
	}

	private void readWar() {
		RoomVariable id = room == null ? null : room.GetVariable("clanwar_id");
		RoomVariable oponentId = room == null ? null : room.GetVariable("oponent_clanwar_id");
		clanwar_id = id == null ? 0 : id.GetIntValue();
		oponent_clanwar_id = oponentId == null ? 0 : oponentId.GetIntValue();
		if (CampaignSceneController.instance != null) {
			CampaignSceneController.instance.layoutMap();
		}
	}
}
