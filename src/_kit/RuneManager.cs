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

public class RuneManager {
	public static int getAvailRunes(RuneClass p0) { return default; }
	public static string getGemPath(int p0) { return default; }
	public static ISFSObject getPercentStatsFromRunes(dynamic p0) { return default; }
	public static string getRunePath(int p0, int p1) { return default; }
	public static ISFSArray getRunesByUnit(int p0, RuneClass p1) { return default; }
	static RuneManager _kit;
	public static RuneManager instance { get { if (_kit == null) _kit = KitNew.Of<RuneManager>(); return _kit; } set { _kit = value; } }
	public void onExtensionResponse(string p0, ISFSObject p1) { }
	public void requestRuneGet() { }
}
