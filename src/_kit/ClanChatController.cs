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

public class ClanChatController {
	public List<ISFSObject> getClanChat() { return default; }
	public int getNewMes;
	static ClanChatController _kit;
	public static ClanChatController instance { get { if (_kit == null) _kit = KitNew.Of<ClanChatController>(); return _kit; } set { _kit = value; } }
	public void onConnectionLost() { }
	public void onExtensionResponse(string p0, ISFSObject p1) { }
}
