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

public class TutorialFlowRuneController {
	public void addUnlockableBuildings(int p0) { }
	public bool forceBuildRune_3(GameObject p0, GameObject p1) { return default; }
	static TutorialFlowRuneController _kit;
	public static TutorialFlowRuneController Instance { get { if (_kit == null) _kit = KitNew.Of<TutorialFlowRuneController>(); return _kit; } set { _kit = value; } }
	public void onCreatedSummonRune() { }
}
