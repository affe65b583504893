// THROWAWAY wave-2 kit declaration (not the game): delete this file when the real members are written (the army side of HomeSceneController, in src/HomeSceneController.Army.cs).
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
	public void clientChangeGate(dynamic p0, int p1, int p2) { }
	public void clientChangeHero(int p0, int p1) { }
	public void clientChangeTower(int p0, int p1, int p2) { }
	public void clientCreateElite(int p0) { }
	public void clientRemoveRune(int p0, dynamic p1) { }
	public void clientSummonRune(int p0, int p1, int p2) { }
	public void clientUpgradeHero(int p0, int p1, int p2, int p3) { }
	public void clientUpgradeSpell(int p0) { }
	public void clientUpgradeUnit(int p0) { }
	public void clientUpgradeUnit(int p0, bool p1) { }
	public void serverBoostHero(int p0, int p1, int p2, int p3, int p4) { }
	public void serverBoostSpell(int p0, int p1) { }
	public void serverBoostUnit(int p0, int p1) { }
	public void serverCancelHero(int p0) { }
	public void serverCancelSpell(int p0, int p1) { }
	public void serverCancelUnit(int p0, int p1, bool p2) { }
	public void serverChangeGate(int p0, int p1) { }
	public void serverChangeHero(int p0, int p1) { }
	public void serverChangeTower(int p0, int p1) { }
	public void serverChangeUnit(int p0, int p1, int p2) { }
	public void serverCreateElite(int p0, int p1) { }
	public void serverCreateInstantElite(int p0, int p1) { }
	public void serverFinishUpgradeHero(int p0, int p1, int p2, int p3, int p4) { }
	public void serverFinishUpgradeSpell(int p0, int p1) { }
	public void serverFinishUpgradeUnit(int p0, int p1) { }
	public void serverInstantHero(int p0, int p1, int p2, int p3, int p4) { }
	public void serverInstantSpell(int p0, int p1) { }
	public void serverInstantUnit(int p0, int p1) { }
	public void serverReinforceUnit(int p0) { }
	public void serverUnlockHero(ISFSObject p0) { }
	public void serverUnlockSpell(ISFSObject p0) { }
	public void serverUnlockUnit(ISFSObject p0) { }
	public void serverUpgradeHero(int p0, int p1, int p2) { }
	public void serverUpgradeSpell(int p0) { }
	public void serverUpgradeUnit(int p0) { }
}
