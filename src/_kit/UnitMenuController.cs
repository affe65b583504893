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

public class UnitMenuController {
	public void changeNum(bool p0) { }
	static UnitMenuController _kit;
	public static UnitMenuController getIns() { if (_kit == null) _kit = KitNew.Of<UnitMenuController>(); return _kit; }
	public void show(bool p0) { }
	public enum UnitMenuType { gate = 2300, hero = 2301, tower = 2302 }
}
