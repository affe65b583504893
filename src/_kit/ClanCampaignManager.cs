// THROWAWAY wave-2 kit declaration (not the game): delete this file when the real class is written.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public class ClanCampaignManager {
	public void addCampaignIdChangedHandler(dynamic p0) { }
	public void addClanCampaignCallback(CampaignVP p0, int p1, string p2) { }
	public void addMemberTurnChangedHandler(CampaignAttackAvailable p0) { }
	public int campaignId;
	public long campEndTime;
	public ISFSObject getCampaignData(int p0) { return default; }
	public dynamic getCampaignPoint() { return default; }
	public void handleRoomExit(BaseEvent p0) { }
	public void handleRoomJoin(BaseEvent p0) { }
	public void handleRoomVariablesUpdate(List<string> p0, Room p1) { }
	public void handleUserVariablesUpdate(List<string> p0, User p1) { }
	static ClanCampaignManager _kit;
	public static ClanCampaignManager instance { get { if (_kit == null) _kit = KitNew.Of<ClanCampaignManager>(); return _kit; } set { _kit = value; } }
	public bool isWinCapital() { return default; }
	public void OnConnectionLost() { }
	public void removeCampaignIdChangedHandler(dynamic p0) { }
	public void removeClanCampaignCallback(CampaignVP p0) { }
	public void removeMemberTurnChangedHandler(CampaignAttackAvailable p0) { }
}
