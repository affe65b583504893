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

public class ClanWarController {
	public int clanwar_id;
	public dynamic getAllTroopsSubmitPattern() { return default; }
	static ClanWarController _kit;
	public static ClanWarController instance { get { if (_kit == null) _kit = KitNew.Of<ClanWarController>(); return _kit; } set { _kit = value; } }
	public void onConnectionLost() { }
	public void onExtensionResponse(string p0, ISFSObject p1) { }
	public void onJoinRoom(User p0, Room p1) { }
	public void onLeaveRoom(User p0, Room p1) { }
	public void onRoomVariableChanged(List<string> p0, Room p1) { }
	public void onUserVariableChanged(List<string> p0, User p1) { }
	public dynamic oponent_clanwar_id;
}
