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

public class FXSpawnController {
	static FXSpawnController _kit;
	public static FXSpawnController getIns() { if (_kit == null) _kit = KitNew.Of<FXSpawnController>(); return _kit; }
	public BaseFX spawn(FXType p0) { return default; }
	public static BaseFX spawn0(dynamic p0) { return default; }
}
