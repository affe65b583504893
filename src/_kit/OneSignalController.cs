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

public class OneSignalController {
	public void init() { }
	static OneSignalController _kit;
	public static OneSignalController Instance { get { if (_kit == null) _kit = KitNew.Of<OneSignalController>(); return _kit; } set { _kit = value; } }
	public void sendClientInfo() { }
}
