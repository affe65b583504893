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

public partial class HomeSceneController {
	public BuildingV2 academy;
	public void clientFinishUpgradeBuilding(int p0) { }
	public void clientUpgradeBuilding(int p0) { }
	public BuildingV2 forge;
	public BuildingV2 getBuildingUpgradingHaveSmallestRemainTime() { return default; }
	public BuildingV2 getById(int p0) { return default; }
	public BuildingV2 getByState(dynamic p0) { return default; }
	public static HomeSceneController instance;
	public bool isBuildersAreBusy() { return default; }
	public bool isSendingCommand2Server() { return default; }
	public List<BuildingV2> listBuildingV2;
	public void serverBoostBuilding(int p0, int p1) { }
	public void serverCancelBuilding(int p0, int p1) { }
	public void serverCollectFood(int p0, int p1) { }
	public void serverCollectGold(int p0, int p1) { }
	public void serverErrorFinishUpgradeBuildingByCheatTime(int p0) { }
	public void serverErrorFinishUpgradeHeroByCheatTime(int p0, int p1, int p2) { }
	public void serverErrorFinishUpgradeSpellByCheatTime(int p0) { }
	public void serverErrorFinishUpgradeUnitByCheatTime(int p0) { }
	public void serverFinishUpgradeBuilding(int p0, int p1) { }
	public void serverInstantBuilding(int p0, int p1) { }
	public void serverUnlockBuildings(ISFSArray p0) { }
	public void serverUpgradeBuilding(int p0) { }
	public void serverUpgradeBuildingError(int p0) { }
	public void showFlyableDiamond(int p0, Vector3 p1, Transform p2, bool p3) { }
	public void showFlyableFood(int p0, Vector3 p1, Transform p2, bool p3) { }
	public void showFlyableGold(int p0, Vector3 p1, Transform p2, bool p3) { }
	public void showFlyablePowerStone(int p0, Vector3 p1, Transform p2, bool p3) { }
	public void unSelectedGameObject() { }
}
