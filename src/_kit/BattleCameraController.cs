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

public class BattleCameraController {
	static BattleCameraController _kit;
	public static BattleCameraController getIns() { if (_kit == null) _kit = KitNew.Of<BattleCameraController>(); return _kit; }
	public Camera leftCamera;
	public Camera mainCamera;
	public void moveCameraToNewPlace(UnitV2 p0, float p1, dynamic p2) { }
	public Camera rightCamera;
}
