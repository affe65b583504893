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

public class BattleTurnController : MonoBehaviour {
	public void addRevivalUnits() { }
	public IBattleAdapter battleDataAdapter;
	public dynamic battleScoutController;
	public dynamic battleScoutCooldownController;
	public dynamic battleStartCooldownController;
	public dynamic battleStep;
	public void cacheDamageEffect(DamageEffect p0) { }
	public void changeGate(int p0) { }
	public void changeHero(int p0, int p1) { }
	public void changeTower(int p0) { }
	public void changeTroop(int p0, int p1, dynamic p2) { }
	public void cleanBattle() { }
	public void closeBattleScene() { }
	public dynamic count(UnitSide p0, ArmyType p1) { return default; }
	public dynamic findFirstUnit(int p0, dynamic p1) { return default; }
	public float gameSpeedVal;
	public static BattleTurnController getIns() { return default; }
	public void insertUnit(dynamic p0, object p1) { }
	public bool isRetreat;
	public bool isWin;
	public dynamic leftBound;
	public float leftPower;
	public void mathPower() { }
	public ISFSObject myCasualty;
	public dynamic myTower;
	public dynamic myUnits;
	public dynamic myUnitsNextTurn;
	public void onDisconnect() { }
	public void onUnitDie(UnitV2 p0) { }
	public dynamic playerRunes;
	public UnitSide playerSide;
	public void reLayout() { }
	public void removeUnit(dynamic p0) { }
	public void retreat() { }
	public dynamic rightBound;
	public float rightPower;
	public void showBullseyeOnUnit(UnitV2 p0) { }
	public void showTacticsPhaseInfo() { }
	public dynamic spawnUnit(int p0, dynamic p1, bool p2) { return default; }
	public dynamic spellController;
	public void startFirstTurn() { }
	public void updateMyUnitLayout() { }
	public void userSelectUnit(UnitV2 p0, string p1) { }
	public bool willRetreat;
	public ISFSObject casualtyByArmyType() { return default; }
	public string replayJson() { return default; }
}
