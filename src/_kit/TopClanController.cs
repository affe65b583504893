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

public class TopClanController {
	static TopClanController _kit;
	public static TopClanController instance { get { if (_kit == null) _kit = KitNew.Of<TopClanController>(); return _kit; } set { _kit = value; } }
	public static void onConnectionLost() { }
	public void onExtension(string p0, ISFSObject p1) { }
}
