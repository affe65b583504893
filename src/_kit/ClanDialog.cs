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

public class ClanDialog : MonoBehaviour {
	public void clickTab(dynamic p0) { }
	public void closeDialog(dynamic p0) { }
	public void hideAll() { }
	public dynamic searchClanInfo;
	public dynamic selectedTabIndex;
	public static void show() { }
	public static dynamic tabs;
	public dynamic topClanInfo;
	public void turnOffAllTap() { }
}
