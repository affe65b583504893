using System;
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// The army side of the home scene: the requests of the academy, elite temple, forge, hero altars,
/// rune towers, towers and gates (client…), and the server's answers that the managers hand on
/// (server…), applied to the building and to the dialog open on it. A research, a hero item
/// upgrade and a rune summon each count down on their building until the server's finish time,
/// then ask the server to finish.
/// </summary>
public partial class HomeSceneController {

	private Dictionary<BuildingV2, RisingTimer> armyTimers = new Dictionary<BuildingV2, RisingTimer>();

	private static void sendArmy(string cmd, string key, int value) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt(key, value);
		SmartFoxConnection.send(cmd, o);
	}

	/// <summary>
	/// Picks up what the queues hold when the home scene starts: a research, a hero item upgrade,
	/// a rune summon, the runes standing on the rune towers and the heroes on their buildings.
	/// </summary>
	public void startArmy() {
		syncAcademy();
		syncForge();
		syncRuneTower();
		ISFSObject heroes = RuntimeCenterData.myUse.GetSFSObject("herosuse");
		foreach (string bId in heroes.GetKeys()) {
			if (heroes.GetInt(bId) > 0) {
				serverChangeHero(heroes.GetInt(bId), int.Parse(bId));
			}
		}
		foreach (COLUSSUS_ID id in Enum.GetValues(typeof(COLUSSUS_ID))) {
			BuildingV2 tower = getById((int)id);
			if (tower == null) {
				continue;
			}
			ISFSObject runes = RuneManager.getRunes(runeClassOf(id));
			foreach (string uuid in runes.GetKeys()) {
				ISFSObject rune = runes.GetSFSObject(uuid);
				if (rune.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG) > SmartFoxConnection.serverTime) {
					RuneUI.spawn((int)id, rune, tower.myTransform);
				}
			}
		}
	}

	private void countDown(BuildingV2 b, BuildingState state, long finishTime, Action onFinish) {
		b.buildingState = state;
		RisingTimer timer = new RisingTimer(SmartFoxConnection.serverTime, finishTime);
		armyTimers[b] = timer;
		StartCoroutine(tick(b, timer, onFinish));
	}

	private IEnumerator tick(BuildingV2 b, RisingTimer timer, Action onFinish) {
		while (armyTimers.ContainsKey(b) && armyTimers[b] == timer) {
			timer.updateMe();
			b.remainTime = timer.remainTimeInSecond;
			if (timer.isFinished) {
				armyTimers.Remove(b);
				onFinish();
				yield break;
			}
			yield return null;
		}
	}

	/// <summary>
	/// The building is free again, unless it is upgrading itself.
	/// </summary>
	private void stopCountDown(BuildingV2 b) {
		armyTimers.Remove(b);
		if (b.buildingState != BuildingState.UpgradingBuilding) {
			b.buildingState = BuildingState.Normal;
			b.remainTime = 0;
		}
	}

	/// <summary>
	/// The academy researches what the queue holds until its finish time; a queue with no finish
	/// time (after a finish or a cancel) leaves it free.
	/// </summary>
	private void syncAcademy() {
		int unitType = QueueManager.unitType;
		int spellType = QueueManager.spellType;
		if (QueueManager.unitFinishTime > 0) {
			countDown(academy, BuildingState.UpgradingUnit, QueueManager.unitFinishTime, () => sendArmy("uf", "uti", unitType));
		} else if (QueueManager.spellFinishTime > 0) {
			countDown(academy, BuildingState.UpgradingSpell, QueueManager.spellFinishTime, () => sendArmy("sf", "sti", spellType));
		} else {
			stopCountDown(academy);
		}
	}

	private void syncForge() {
		int heroId = QueueManager.heroId;
		if (QueueManager.heroFinishTime > 0) {
			countDown(forge, forge.buildingState, QueueManager.heroFinishTime, () => sendArmy("heroFinish", "hi", heroId));
		} else {
			stopCountDown(forge);
		}
		ForgeDialog dialog = FindObjectOfType<ForgeDialog>();
		if (dialog != null) {
			dialog.setData();
		}
	}

	/// <summary>
	/// The defensive rune tower holds the defence runes, the offensive one the attack runes.
	/// </summary>
	private static RuneClass runeClassOf(COLUSSUS_ID id) {
		return id == COLUSSUS_ID.DEF ? RuneClass.Defense : RuneClass.Attack;
	}

	/// <summary>
	/// The rune in the queue is summoned at the tower of its class.
	/// </summary>
	private void syncRuneTower() {
		foreach (COLUSSUS_ID id in Enum.GetValues(typeof(COLUSSUS_ID))) {
			BuildingV2 tower = getById((int)id);
			if (tower == null) {
				continue;
			}
			if (QueueManager.runeFinishTime > 0 && QueueManager.runeClass == (int)runeClassOf(id)) {
				countDown(tower, BuildingState.SummoningRune, QueueManager.runeFinishTime, () => sendArmy("runeFinish", "bi", (int)id));
			} else {
				stopCountDown(tower);
			}
		}
	}

	// ---- Academy: units and spells ----

	public void clientUpgradeUnit(int unitType) {
		clientUpgradeUnit(unitType, UnitManager.isElite(unitType));
	}

	/// <summary>
	/// withPowerStone: an elite, whose research costs power stone instead of gold.
	/// </summary>
	public void clientUpgradeUnit(int unitType, bool withPowerStone) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("uti", unitType);
		o.PutBool("ps", withPowerStone);
		SmartFoxConnection.send("uu", o);
	}

	public void clientUpgradeSpell(int spellType) {
		sendArmy("su", "sti", spellType);
	}

	public void clientInstantUnit(int unitType) {
		sendArmy("ui", "uti", unitType);
	}

	public void clientInstantSpell(int spellType) {
		sendArmy("si", "sti", spellType);
	}

	public void clientBoostUnit() {
		sendArmy("ub", "uti", QueueManager.unitType);
	}

	public void clientBoostSpell() {
		sendArmy("sb", "sti", QueueManager.spellType);
	}

	public void serverUpgradeUnit(int unitType) {
		syncAcademy();
	}

	public void serverUpgradeSpell(int spellType) {
		syncAcademy();
	}

	public void serverFinishUpgradeUnit(int unitType, int xp) {
		syncAcademy();
	}

	public void serverInstantUnit(int unitType, int xp) {
		syncAcademy();
	}

	public void serverBoostUnit(int unitType, int xp) {
		syncAcademy();
	}

	/// <summary>
	/// The refund flies from the academy: power stone for an elite, gold for a unit.
	/// </summary>
	public void serverCancelUnit(int unitType, int refund, bool isElite) {
		syncAcademy();
		if (isElite) {
			showFlyablePowerStone(refund, academy.myTransform.position, academy.myTransform, true);
		} else {
			showFlyableGold(refund, academy.myTransform.position, academy.myTransform, true);
		}
	}

	public void serverFinishUpgradeSpell(int spellType, int xp) {
		syncAcademy();
	}

	public void serverInstantSpell(int spellType, int xp) {
		syncAcademy();
	}

	public void serverBoostSpell(int spellType, int xp) {
		syncAcademy();
	}

	public void serverCancelSpell(int spellType, int refund) {
		syncAcademy();
		showFlyableGold(refund, academy.myTransform.position, academy.myTransform, true);
	}

	public void serverUnlockUnit(ISFSObject o) {
		UnlockUnitController.show(OverlayCanvasController.getIns().transform, int.Parse(o.GetUtfString("key")));
	}

	public void serverUnlockSpell(ISFSObject o) {
		UnlockSpellController.show(OverlayCanvasController.getIns().transform, int.Parse(o.GetUtfString("key")));
	}

	/// <summary>
	/// The formation is read again from the building uses that UnitManager changed.
	/// </summary>
	public void serverChangeUnit(int error, int unitType, int bId) {
		MyCurrentUnitController.instance.OnconnectionLost();
	}

	// ---- Elite temple ----

	public void clientCreateElite(int unitType) {
		sendArmy("ecreate", "uti", unitType);
	}

	public void clientCreateInstantElite(int unitType) {
		sendArmy("ecreateinstant", "uti", unitType);
	}

	public void serverCreateElite(int eliteType, int xp) {
		UnlockUnitController.show(OverlayCanvasController.getIns().transform, eliteType);
	}

	public void serverCreateInstantElite(int eliteType, int xp) {
		UnlockUnitController.show(OverlayCanvasController.getIns().transform, eliteType);
	}

	// ---- Hero altars and forge ----

	public void clientChangeHero(int heroId, int bId) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("hi", heroId);
		o.PutInt("bi", bId);
		SmartFoxConnection.send("heroChange", o);
	}

	/// <summary>
	/// Upgrades the hero's item to itemId, its next item (of rare itemRare at level itemLv).
	/// </summary>
	public void clientUpgradeHero(int heroId, int itemId, int itemRare, int itemLv) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("hi", heroId);
		o.PutInt("item_id", itemId);
		o.PutInt("hir", itemRare);
		o.PutInt("hil", itemLv);
		SmartFoxConnection.send("heroUp", o);
	}

	public void clientInstantHero(int heroId, int itemId) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("hi", heroId);
		o.PutInt("item_id", itemId);
		SmartFoxConnection.send("heroInstant", o);
	}

	public void clientBoostHero(int heroId) {
		sendArmy("heroBoost", "hi", heroId);
	}

	/// <summary>
	/// The hero stands on its building in place of the one before.
	/// </summary>
	public void serverChangeHero(int heroId, int bId) {
		BuildingV2 b = getById(bId);
		if (b == null) {
			return;
		}
		Transform old = b.myTransform.Find("Hero");
		if (old != null) {
			Destroy(old.gameObject);
		}
		HeroManager.InstantiateHero(heroId, b.myTransform).name = "Hero";
	}

	public void serverUpgradeHero(int heroId, int itemId, int itemRare) {
		syncForge();
	}

	public void serverFinishUpgradeHero(int heroId, int itemId, int itemRare, int itemLv, int xp) {
		syncForge();
	}

	public void serverBoostHero(int heroId, int itemId, int itemRare, int itemLv, int xp) {
		syncForge();
	}

	public void serverInstantHero(int heroId, int itemId, int itemRare, int itemLv, int xp) {
		syncForge();
	}

	public void serverCancelHero(int refund) {
		syncForge();
		showFlyablePowerStone(refund, forge.myTransform.position, forge.myTransform, true);
	}

	public void serverUnlockHero(ISFSObject o) {
		UnlockHeroController.show(OverlayCanvasController.getIns().transform, int.Parse(o.GetUtfString("key")));
	}

	// ---- Rune towers ----

	public void clientSummonRune(int runeType, int gemType, int bId) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt(GameDefine.Rune.R_TYPE_INT, runeType);
		o.PutInt(GameDefine.Rune.R_GEM_INT, gemType);
		o.PutInt("bi", bId);
		SmartFoxConnection.send("runeSummon", o);
	}

	public void clientBoostRune(int bId) {
		sendArmy("runeBoost", "bi", bId);
	}

	public void clientRemoveRune(int bId, string runeId) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("bi", bId);
		o.PutUtfString(GameDefine.Rune.R_UUID_STRING, runeId);
		SmartFoxConnection.send("runeRemove", o);
	}

	public void serverSummonRune(int bId) {
		syncRuneTower();
	}

	public void serverFinishRune(int bId, ISFSObject rune) {
		syncRuneTower();
		RuneUI.spawn(bId, rune, getById(bId).myTransform);
	}

	public void serverRemoveRune(int bId, string runeId) {
		Transform rune = getById(bId).myTransform.Find(runeId);
		if (rune != null) {
			Destroy(rune.gameObject);
		}
	}

	// ---- Towers, gates and reinforcement ----

	public void clientChangeTower(int bId, int newId, int lv) {
		clientChange("tchange", bId, newId, lv);
	}

	public void clientChangeGate(int bId, int newId, int lv) {
		clientChange("gchange", bId, newId, lv);
	}

	private static void clientChange(string cmd, int bId, int newId, int lv) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("boi", bId);
		o.PutInt("bi", newId);
		o.PutInt("bl", lv);
		SmartFoxConnection.send(cmd, o);
	}

	public void serverChangeTower(int bId, int newId) {
		changeBuilding(bId, newId);
	}

	public void serverChangeGate(int bId, int newId) {
		changeBuilding(bId, newId);
	}

	/// <summary>
	/// The slot's building is taken down and the one chosen, whose record BuildingManager has put
	/// in its place, is built.
	/// </summary>
	private void changeBuilding(int bId, int newId) {
		respawn(bId);
		respawn(newId);
	}

	/// <summary>
	/// A casualty of the unit type was reinforced: the reinforcement dialog shows what is left.
	/// </summary>
	public void serverReinforceUnit(int unitType) {
		ReinForceDialog dialog = FindObjectOfType<ReinForceDialog>();
		if (dialog != null) {
			dialog.updateUnitPriceCaculator();
		}
	}
}
