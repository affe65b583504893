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

public class BuildingV2 {
	public dynamic buildingState;
	public dynamic buildTime;
	public virtual int getGainXP() { return default; }
	public int id;
	public dynamic level;
	public dynamic myTransform;
	public long remainTime;
	public int requiredCastleLevel;
	public int type;
	public int upgradeCost;
}
