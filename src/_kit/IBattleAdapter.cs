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

public class IBattleAdapter {
	public bool allowBuyFood;
	public bool allowChangeUnitQuantity;
	public dynamic battleCondition;
	public string battleCostType;
	public int battleCostValue;
	public ISFSObject battleData;
	public dynamic battleType;
	public UnitSide blueSide;
	public dynamic cavalryUnitMaxQuantity;
	public void changeUnit(int p0, dynamic p1) { }
	public void continueBattle(ContinueBattleAction p0) { }
	public int getPlayerBattleCost() { return default; }
	public bool holygrailHUDActive;
	public dynamic infantryUnitMaxQuantity;
	public bool isReplayBattle;
	public dynamic landId;
	public void onPlayerBack() { }
	public dynamic playerUnits;
	public dynamic randomAdapter;
	public ISFSObject reward;
	public dynamic skirmisherUnitMaxQuantity;
	public dynamic supporterUnitMaxQuantity;
	public bool turnHUDActive;
}
