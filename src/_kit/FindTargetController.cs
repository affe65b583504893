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

public class FindTargetController {
	public void findTarget(UnitV2 p0, ref List<UnitV2> p1, int p2, dynamic p3) { }
	public void findTarget(UnitV2 p0, ref List<UnitV2> p1, dynamic p2) { }
	public void findTarget(dynamic p0, ref UnitV2 p1, dynamic p2) { }
	static FindTargetController _kit;
	public static FindTargetController getIns() { if (_kit == null) _kit = KitNew.Of<FindTargetController>(); return _kit; }
}
