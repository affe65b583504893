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

public class WheatfieldV2 : BuildingV2 {
	public dynamic buildTime;
	public dynamic getFoodPerHour(bool p0) { return default; }
	public int getGainFoodPerHour() { return default; }
	public int getGainHoldMax() { return default; }
	public int getGainXP() { return default; }
	public dynamic getHoldMax(bool p0) { return default; }
	public int id;
	public int level;
	public int requiredCastleLevel;
	public int upgradeCost;
}
