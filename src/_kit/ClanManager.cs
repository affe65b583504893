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

public class ClanManager {
	public void addClanInfoCallback(MyClanInfo p0, bool p1) { }
	public void addClanMemberCallback(MyClanInfo p0, bool p1) { }
	public void addUserClanCallback(dynamic p0, string p1, bool p2, bool p3) { }
	public dynamic arrClanMember;
	public bool canKickLeader(long p0) { return default; }
	public void clanLeave(string p0) { }
	public dynamic clanRoom;
	public ClanPlayerState currentPlayerState;
	public dynamic dataClanInfo;
	public static int getBackgroundID(int p0) { return default; }
	public void getClanInfo(dynamic p0) { }
	public int getClanLogo() { return default; }
	public string getClanName() { return default; }
	public int getClanPoint() { return default; }
	public int getClanQuota() { return default; }
	public string getClanTag() { return default; }
	public static int getForegroundID(int p0) { return default; }
	public static Sprite getLogoBackground(int p0) { return default; }
	public static Sprite getLogoForeground(int p0) { return default; }
	public static Sprite getLogoMiddle(int p0) { return default; }
	public static int getMiddleID(int p0) { return default; }
	public ClanMember getNewLeaderInClan(ClanMember p0) { return default; }
	public static string getRoleFromInt(dynamic p0) { return default; }
	public static string getTypeClan(int p0) { return default; }
	public bool haveClanTag() { return default; }
	static ClanManager _kit;
	public static ClanManager instance { get { if (_kit == null) _kit = KitNew.Of<ClanManager>(); return _kit; } set { _kit = value; } }
	public List<ClanMember> listMembers;
	public void onConnectionLost() { }
	public void onExtensionResponse(string p0, ISFSObject p1) { }
	public void onJoinRoom(User p0, Room p1) { }
	public void onLeaveRoom(User p0, Room p1) { }
	public void onRoomVariableChanged(List<string> p0, Room p1) { }
	public void onUserVariableChanged(List<string> p0, User p1) { }
	public void removeClanInfoCallback(MyClanInfo p0) { }
	public void removeClanMemberCallback(MyClanInfo p0) { }
	public void removeUserClanCallback(dynamic p0) { }
}
