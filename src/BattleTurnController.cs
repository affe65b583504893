using System;
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// BattleScene's root. It loads the battle HUD, spawns both armies from the battle data of
/// RuntimeCenterData.currentBattleAdpater, shows the scout screen, and once the fight starts runs it
/// turn by turn on every fixed step: in each turn the units of one army type on both sides (or, in
/// a fury turn, its heroes with fury) use their skill, and the turn ends when all are done. The
/// fight ends when one side has no unit left; then the end-battle dialog shows the result.
/// </summary>
public class BattleTurnController : MonoBehaviour {
	public const string HUD_PATH = "Prefabs/battle/BattleHUD/BattleHUD";
	const int ROWS = 5;
	const float FRONT_X = 2f;
	const float COLUMN_SPACE = 1.5f;
	const float ROW_SPACE = 1f;

	/// <summary>
	/// The turns of a round: the buildings, then each army type after the fury of its heroes.
	/// </summary>
	static readonly TurnObject[] turnOrder = {
		new TurnObject(ArmyType.Building, false),
		new TurnObject(ArmyType.Supporter, true),
		new TurnObject(ArmyType.Supporter, false),
		new TurnObject(ArmyType.Skirmisher, true),
		new TurnObject(ArmyType.Skirmisher, false),
		new TurnObject(ArmyType.Cavalry, true),
		new TurnObject(ArmyType.Cavalry, false),
		new TurnObject(ArmyType.Infantry, true),
		new TurnObject(ArmyType.Infantry, false)
	};

	/// <summary>
	/// The horizontal extent of one side's army.
	/// </summary>
	public class Bound {
		public float left;
		public float right;
	}

	public IBattleAdapter battleDataAdapter;
	public BattleStep battleStep;
	public UnitSide playerSide;
	public bool isWin;
	public bool isRetreat;
	public bool willRetreat;
	public float gameSpeedVal = 1f;
	public float leftPower;
	public float rightPower;
	/// <summary>The player's troops lost in the fight: {unit id: count}.</summary>
	public ISFSObject myCasualty = SFSObject.NewInstance();
	public ISFSObject playerRunes;
	public UnitV2 myTower;
	/// <summary>Every unit of the player's side, in formation order.</summary>
	public List<UnitV2> myUnits = new List<UnitV2>();
	public List<UnitV2> myUnitsNextTurn = new List<UnitV2>();
	/// <summary>The units alive on each side.</summary>
	public List<UnitV2> leftUnits = new List<UnitV2>();
	public List<UnitV2> rightUnits = new List<UnitV2>();
	/// <summary>The front unit of each row of a side, null where the row is empty.</summary>
	public List<UnitV2> leftLayoutUnits = new List<UnitV2>();
	public List<UnitV2> rightLayoutUnits = new List<UnitV2>();
	public Bound leftBound = new Bound();
	public Bound rightBound = new Bound();
	public FuryController furyController = new FuryController();
	/// <summary>The spell being aimed in the UseSpell step; the battles here have no spell step.</summary>
	public dynamic spellController;
	public int turnCount;
	public int roundCount;

	[Header("Parts of the battle HUD.")]
	public GameObject hud;
	public BattleScoutController battleScoutController;
	public BattleCooldownController battleScoutCooldownController;
	public BattleCooldownController battleStartCooldownController;
	public StartBattleHandler startBattleHandler;
	public RetreatController retreatController;
	public CountDownInfantry countDownInfantry;
	public EndBattleDialog endBattleDialog;
	public BattleRuneController battleRuneController;
	public GameObject furySkillPanel;
	public Text furySkillText;
	public Transform unitsParent;

	private static BattleTurnController ins;
	private List<UnitV2> allUnits = new List<UnitV2>();
	private List<Skill> actors = new List<Skill>();
	private List<DamageEffect> damageEffects = new List<DamageEffect>();
	private Dictionary<int, int[]> heroItems = new Dictionary<int, int[]>();
	private TimeScaleSetting timeScaleSetting;
	private ISFSObject fightData;
	private int turnIndex;
	private int spawnCount;

	public static BattleTurnController getIns() {
		return ins;
	}

	void Awake() {
		ins = this;
		battleDataAdapter = RuntimeCenterData.currentBattleAdpater;
		playerSide = battleDataAdapter.blueSide;
		hud = Instantiate(Resources.Load<GameObject>(HUD_PATH));
		Transform t = hud.transform;
		battleScoutController = t.Find("Canvas/ScoutPanel").GetComponent<BattleScoutController>();
		t.Find("Canvas/UnitInfo").GetComponent<BattleScoutUnitInfoController>().battlecontroller = this;
		battleScoutCooldownController = t.Find("Canvas/ScoutCooldown").GetComponent<BattleCooldownController>();
		battleStartCooldownController = t.Find("Canvas/StartCooldown").GetComponent<BattleCooldownController>();
		startBattleHandler = t.Find("Canvas/StartButton").GetComponent<StartBattleHandler>();
		retreatController = t.Find("Canvas/RetreatButton").GetComponent<RetreatController>();
		countDownInfantry = t.Find("Canvas/CountDownInfantry").GetComponent<CountDownInfantry>();
		endBattleDialog = t.Find("Canvas/EndBattleDialog").GetComponent<EndBattleDialog>();
		battleRuneController = t.Find("Runes").GetComponent<BattleRuneController>();
		furySkillPanel = t.Find("Canvas/FurySkill").gameObject;
		furySkillText = t.Find("Canvas/FurySkill/Text").GetComponent<Text>();
		unitsParent = t.Find("Units");
		t.Find("Canvas/ManaButton").GetComponent<Button>().onClick.AddListener(ShowDialogController.showBuyManaDialog);
		t.Find("Canvas/SpeedButton").GetComponent<Button>().onClick.AddListener(switchGameSpeed);
	}

	void Start() {
		StartCoroutine(initBattle());
	}

	/// <summary>
	/// Waits a frame, for the HUD's parts to start, then sets the field and opens the scout screen.
	/// </summary>
	IEnumerator initBattle() {
		yield return null;
		battleStep = BattleStep.UserReview;
		SoundEffectController.playBackgroundMusic(SoundType.Battle_0);
		ResourceManager.createGameObject(string.Format("Prefabs/battle/Environment/{0}/Environment{0}", battleDataAdapter.environment.GetInt("bg")), unitsParent);
		spawnSide(UnitSide.Left);
		spawnSide(UnitSide.Right);
		playerRunes = battleDataAdapter.side(playerSide).GetSFSObject("runes");
		myUnitsNextTurn.AddRange(myUnits);
		reLayout();
		showRunes(UnitSide.Left);
		showRunes(UnitSide.Right);
		mathPower();
		battleScoutController.setData();
		battleScoutController.scrollUp();
		retreatController.gameObject.SetActive(false);
		ReviewLeftToRightCameraController.getIns().run();
		if (battleDataAdapter.isReplayBattle) {
			battleStartCooldownController.startCooldown();
		} else {
			battleScoutCooldownController.startCooldown();
		}
	}

	void spawnSide(UnitSide side) {
		ISFSObject data = battleDataAdapter.side(side);
		bool isMine = side == playerSide;
		ISFSObject units = data.ContainsKey("units") ? data.GetSFSObject("units") : SFSObject.NewInstance();
		foreach (int unitId in sortedIds(units)) {
			for (int i = 0; i < units.GetInt(unitId.ToString()); i++) {
				addToField(spawnUnit(unitId, side, isMine));
			}
		}
		ISFSObject heroes = data.ContainsKey("heroes") ? data.GetSFSObject("heroes") : SFSObject.NewInstance();
		foreach (int heroId in sortedIds(heroes)) {
			addToField(spawnHero(heroId, heroes.GetIntArray(heroId.ToString()), side, isMine));
		}
		if (data.ContainsKey("def")) {
			foreach (int buildingId in data.GetIntArray("def")) {
				if (buildingId != 0) {
					addToField(spawnUnit(buildingId, side, isMine));
				}
			}
		}
		ISFSObject runes = data.GetSFSObject("runes");
		foreach (UnitV2 unit in allUnits) {
			if (unit.unitSide == side) {
				unit.applyRune(runes);
			}
		}
	}

	static List<int> sortedIds(ISFSObject o) {
		List<int> ids = new List<int>();
		foreach (string key in o.GetKeys()) {
			ids.Add(int.Parse(key));
		}
		ids.Sort();
		return ids;
	}

	void addToField(UnitV2 unit) {
		insertUnit(unit, null);
		unit.addClickOnUnitHandler();
		unit.addDragMainCameraHandler();
	}

	/// <summary>
	/// Makes a troop, gate or tower from its view (Prefabs/Creep/&lt;id&gt;/Blue&lt;id&gt; for the
	/// player's side, Red for the enemy's) and its master-data row.
	/// </summary>
	public UnitV2 spawnUnit(int unitId, UnitSide side, bool isMine) {
		if (HeroManager.isHero(unitId)) {
			return spawnHero(unitId, RuntimeCenterData.myheroesData.GetIntArray(unitId.ToString()), side, isMine);
		}
		ISFSObject table = unitId / 1000 == 5 ? RuntimeCenterData.GATE : unitId / 1000 == 6 ? RuntimeCenterData.TOWER : RuntimeCenterData.UNIT;
		ISFSObject info = SFSObject.NewFromJsonData(table.GetSFSObject(unitId.ToString()).ToJson());
		if (!info.ContainsKey("lv")) {
			info.PutInt("lv", UnitManager.getLv(unitId));
		}
		UnitV2 unit = createUnit(UnitManager.getPrefabPath(unitId, isMine), unitId, side, isMine, info);
		if (unit.isTower() && isMine) {
			myTower = unit;
		}
		return unit;
	}

	/// <summary>
	/// A hero from Prefabs/Hero/Hero&lt;id&gt;/Hero&lt;id&gt;, its stats those of its items.
	/// </summary>
	UnitV2 spawnHero(int heroId, int[] items, UnitSide side, bool isMine) {
		heroItems[heroId] = items;
		ISFSObject stats = HeroManager.getHeroStats(items);
		stats.PutFloat("armor", stats.GetFloat("def"));
		return createUnit("Prefabs/Hero/Hero" + heroId + "/Hero" + heroId, heroId, side, isMine, stats);
	}

	UnitV2 createUnit(string path, int unitId, UnitSide side, bool isMine, ISFSObject info) {
		GameObject go = ResourceManager.createGameObject(path, unitsParent);
		UnitV2 unit = go.GetComponent<UnitV2>();
		unit.setData(this, unitId, side, isMine, info, spawnCount++);
		foreach (Skill skill in go.GetComponents<Skill>()) {
			skill.loadRequiredResources();
			skill.postLoadRequiredResources();
		}
		allUnits.Add(unit);
		return unit;
	}

	/// <summary>
	/// Puts a unit on its side of the field, before another unit or last.
	/// </summary>
	public void insertUnit(UnitV2 unit, UnitV2 before) {
		insert(unit.unitSide == UnitSide.Left ? leftUnits : rightUnits, unit, before);
		if (unit.isMyUnit) {
			insert(myUnits, unit, before);
		}
	}

	static void insert(List<UnitV2> list, UnitV2 unit, UnitV2 before) {
		int i = before != null ? list.IndexOf(before) : -1;
		list.Insert(i >= 0 ? i : list.Count, unit);
	}

	public void removeUnit(UnitV2 unit) {
		leftUnits.Remove(unit);
		rightUnits.Remove(unit);
		myUnits.Remove(unit);
		myUnitsNextTurn.Remove(unit);
		allUnits.Remove(unit);
		if (myTower == unit) {
			myTower = null;
		}
	}

	/// <summary>
	/// Puts back on the field the player's units that are alive and not on it (those just added).
	/// </summary>
	public void addRevivalUnits() {
		foreach (UnitV2 unit in myUnits) {
			List<UnitV2> alive = unit.unitSide == UnitSide.Left ? leftUnits : rightUnits;
			if (!unit.isDead && !alive.Contains(unit)) {
				alive.Add(unit);
			}
		}
	}

	public UnitV2 findFirstUnit(int unitId, List<UnitV2> units) {
		foreach (UnitV2 unit in units) {
			if (unit.unitId == unitId) {
				return unit;
			}
		}
		return null;
	}

	/// <summary>
	/// How many troops of an army type stand alive on a side (heroes not counted).
	/// </summary>
	public int count(UnitSide side, ArmyType armyType) {
		int n = 0;
		foreach (UnitV2 unit in getAliveUnitBySide(side, false)) {
			if (unit.isUnit() && unit.armyType == armyType) {
				n++;
			}
		}
		return n;
	}

	public List<UnitV2> getAliveUnitBySide(UnitSide side, bool withBuildings) {
		List<UnitV2> units = side == UnitSide.Left ? leftUnits : rightUnits;
		if (withBuildings) {
			return units;
		}
		List<UnitV2> result = new List<UnitV2>();
		foreach (UnitV2 unit in units) {
			if (!unit.isGate() && !unit.isTower()) {
				result.Add(unit);
			}
		}
		return result;
	}

	public List<UnitV2> getAliveEnemy(UnitV2 unit, bool withBuildings) {
		return getAliveUnitBySide(unit.unitSide == UnitSide.Left ? UnitSide.Right : UnitSide.Left, withBuildings);
	}

	public void reLayout() {
		layout(UnitSide.Left);
		layout(UnitSide.Right);
	}

	public void updateMyUnitLayout() {
		layout(playerSide);
	}

	/// <summary>
	/// Places a side's units in formation order, five rows a column from the front: the gate before
	/// the rows, the towers behind them (a tower keeps its place while its layout is locked).
	/// </summary>
	void layout(UnitSide side) {
		List<UnitV2> units = new List<UnitV2>(side == UnitSide.Left ? leftUnits : rightUnits);
		UnitSort.sort(units);
		float direction = side == UnitSide.Left ? -1 : 1;
		int placed = 0;
		int towers = 0;
		int columns = (units.Count + ROWS - 1) / ROWS;
		foreach (UnitV2 unit in units) {
			Vector3 position;
			if (unit.isGate()) {
				unit.unitLocation.row = ROWS / 2;
				unit.unitLocation.column = -1;
				position = new Vector3(direction * (FRONT_X - COLUMN_SPACE / 2), 0, 0);
			} else if (unit.isTower()) {
				if (unit.isLockLayout) {
					continue;
				}
				unit.unitLocation.row = towers * 2;
				unit.unitLocation.column = columns + 1;
				position = new Vector3(direction * (FRONT_X + (columns + 1) * COLUMN_SPACE), (ROWS / 2 - towers * 2) * ROW_SPACE, 0);
				unit.isLockLayout = true;
				towers++;
			} else {
				unit.unitLocation.row = placed % ROWS;
				unit.unitLocation.column = placed / ROWS;
				position = new Vector3(direction * (FRONT_X + unit.unitLocation.column * COLUMN_SPACE), (ROWS / 2 - unit.unitLocation.row) * ROW_SPACE, 0);
				placed++;
			}
			unit.myTransform.position = position;
		}
		refreshLayoutSlots(side);
		Bound bound = side == UnitSide.Left ? leftBound : rightBound;
		bound.left = float.MaxValue;
		bound.right = float.MinValue;
		foreach (UnitV2 unit in units) {
			bound.left = Math.Min(bound.left, unit.myTransform.position.x);
			bound.right = Math.Max(bound.right, unit.myTransform.position.x);
		}
	}

	void refreshLayoutSlots(UnitSide side) {
		List<UnitV2> slots = side == UnitSide.Left ? leftLayoutUnits : rightLayoutUnits;
		slots.Clear();
		for (int row = 0; row < ROWS; row++) {
			UnitV2 front = null;
			foreach (UnitV2 unit in getAliveUnitBySide(side, false)) {
				if (unit.unitLocation.row == row && (front == null || unit.unitLocation.column < front.unitLocation.column)) {
					front = unit;
				}
			}
			slots.Add(front);
		}
	}

	void showRunes(UnitSide side) {
		ISFSObject runes = battleDataAdapter.side(side).GetSFSObject("runes");
		List<UnitV2> units = side == UnitSide.Left ? leftUnits : rightUnits;
		if (runes != null && units.Count > 0) {
			battleRuneController.setDataBe4Show(runes, side);
			battleRuneController.showRune(units[0]);
		}
	}

	/// <summary>
	/// The strength of each side: the power of its units alive.
	/// </summary>
	public void mathPower() {
		leftPower = 0;
		rightPower = 0;
		foreach (UnitV2 unit in leftUnits) {
			leftPower += unit.getPower();
		}
		foreach (UnitV2 unit in rightUnits) {
			rightPower += unit.getPower();
		}
	}

	public void userSelectUnit(UnitV2 unit, string from) {
		if (unit != null && unit.isMyUnit && battleStep == BattleStep.UserReview && !battleDataAdapter.isReplayBattle) {
			UnitMenuController.getIns().setUnit(unit);
			UnitMenuController.getIns().show(true);
		}
	}

	public void showBullseyeOnUnit(UnitV2 target) {
		foreach (UnitV2 unit in allUnits) {
			unit.showUserSelectedBulleye(unit == target);
		}
	}

	/// <summary>
	/// The player's units of oldUnitId give way to count units of newUnitId, no more than the player has.
	/// </summary>
	public void changeTroop(int oldUnitId, int newUnitId, int count) {
		count = Math.Min(count, battleDataAdapter.playerUnits.GetInt(newUnitId.ToString()));
		foreach (UnitV2 unit in myUnits.ToArray()) {
			if (unit.unitId == oldUnitId) {
				removeFromField(unit);
			}
		}
		battleDataAdapter.changeUnit(oldUnitId, -1);
		UnitV2 first = null;
		for (int i = 0; i < count; i++) {
			UnitV2 unit = spawnUnit(newUnitId, playerSide, true);
			addToField(unit);
			unit.applyRune(playerRunes);
			if (first == null) {
				first = unit;
			}
		}
		battleDataAdapter.changeUnit(newUnitId, count);
		afterFormationChange(first);
	}

	public void changeHero(int oldHeroId, int newHeroId) {
		UnitV2 old = findFirstUnit(oldHeroId, myUnits);
		if (old != null) {
			removeFromField(old);
		}
		UnitV2 hero = spawnHero(newHeroId, RuntimeCenterData.myheroesData.GetIntArray(newHeroId.ToString()), playerSide, true);
		addToField(hero);
		hero.applyRune(playerRunes);
		afterFormationChange(hero);
	}

	public void changeGate(int gateId) {
		foreach (UnitV2 unit in myUnits.ToArray()) {
			if (unit.isGate()) {
				removeFromField(unit);
			}
		}
		UnitV2 gate = spawnUnit(gateId, playerSide, true);
		addToField(gate);
		gate.applyRune(playerRunes);
		afterFormationChange(gate);
	}

	public void changeTower(int towerId) {
		if (myTower != null) {
			removeFromField(myTower);
		}
		UnitV2 tower = spawnUnit(towerId, playerSide, true);
		addToField(tower);
		tower.applyRune(playerRunes);
		afterFormationChange(tower);
	}

	void removeFromField(UnitV2 unit) {
		removeUnit(unit);
		Destroy(unit.gameObject);
	}

	void afterFormationChange(UnitV2 selected) {
		UnitSort.sort(myUnits);
		myUnitsNextTurn.Clear();
		myUnitsNextTurn.AddRange(myUnits);
		reLayout();
		mathPower();
		battleScoutController.mathPowerBanlance();
		if (selected != null) {
			userSelectUnit(selected, "change");
			showBullseyeOnUnit(selected);
		}
	}

	/// <summary>
	/// The camera has swept the field: the player may start (a replay starts on its own).
	/// </summary>
	public void showTacticsPhaseInfo() {
		if (battleStep == BattleStep.UserReview && !battleDataAdapter.isReplayBattle) {
			startBattleHandler.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// The player starts: when the cost is more than the player has, the missing part is offered for
	/// diamonds; otherwise the start is asked of the server.
	/// </summary>
	public void startFirstTurn() {
		if (battleStep != BattleStep.UserReview) {
			return;
		}
		ReviewLeftToRightCameraController.getIns().cancelReviewMode();
		battleScoutCooldownController.forceStop();
		battleStartCooldownController.forceStop();
		int missing = battleDataAdapter.battleCostValue - battleDataAdapter.getPlayerBattleCost();
		if (!battleDataAdapter.isReplayBattle && missing > 0) {
			if (battleDataAdapter.allowBuyFood) {
				ResourceType costType = (ResourceType)Enum.Parse(typeof(ResourceType), battleDataAdapter.battleCostType);
				SpendDiamondDialog.static_Show(new StartBattleSpendDiamondDialogAdapter(missing, costType), OverlayCanvasController.getIns().transform);
			}
			Invoke("showStartButton", 0);
			return;
		}
		PreStartBattleHandler.getIns().sendStartBattle();
	}

	void showStartButton() {
		startBattleHandler.gameObject.SetActive(true);
	}

	/// <summary>
	/// The fight begins: the scout screen goes, the field as it stands is kept for the replay, the
	/// thief comes when the server has one in this battle, and the first turn starts.
	/// </summary>
	public void startFight() {
		if (battleStep != BattleStep.UserReview) {
			return;
		}
		battleStep = BattleStep.BeingCalc;
		CancelInvoke("showStartButton");
		startBattleHandler.gameObject.SetActive(false);
		battleScoutController.hide();
		battleRuneController.hideRune();
		UnitMenuController.getIns().show(false);
		showBullseyeOnUnit(null);
		retreatController.gameObject.SetActive(!battleDataAdapter.isReplayBattle);
		fightData = fieldData();
		UnitSort.sort(leftUnits);
		UnitSort.sort(rightUnits);
		timeScaleSetting = TimeScaleSetting.spawn(this, 1f);
		timeScaleSetting.updateTimeScale();
		new LanvonoBattleFlowTracking(battleDataAdapter.battleType, LanvonoBattleFlowTracking.BattleStage.start, battleDataAdapter).track();
		hud.transform.Find("Thief").GetComponent<clownCharacterController>().bornClownCharacter();
		turnIndex = -1;
		roundCount = 1;
		nextTurn();
	}

	/// <summary>
	/// Doubles the speed of the fight, or brings it back.
	/// </summary>
	public void switchGameSpeed() {
		gameSpeedVal = gameSpeedVal == 1f ? 2f : 1f;
		if (timeScaleSetting != null) {
			timeScaleSetting.forceUpdate();
			timeScaleSetting.updateTimeScale();
		}
	}

	void FixedUpdate() {
		if (battleStep != BattleStep.BeingCalc) {
			return;
		}
		foreach (Skill skill in actors.ToArray()) {
			if (skill.isInSkill && !skill.unit.isDead) {
				skill.FixedUpdateMe();
			}
		}
		applyDamageEffects();
		foreach (UnitV2 unit in allUnits.ToArray()) {
			if (!unit.isDead) {
				unit.updateFX();
			}
		}
		if (battleStep == BattleStep.BeingCalc && isTurnOver()) {
			endTurn();
		}
	}

	bool isTurnOver() {
		foreach (Skill skill in actors) {
			if (skill.isInSkill && !skill.unit.isDead) {
				return false;
			}
		}
		return true;
	}

	public void cacheDamageEffect(DamageEffect damageEffect) {
		damageEffects.Add(damageEffect);
	}

	void applyDamageEffects() {
		while (damageEffects.Count > 0) {
			DamageEffect[] batch = damageEffects.ToArray();
			damageEffects.Clear();
			foreach (DamageEffect damageEffect in batch) {
				damageEffect.effectDamage();
				damageEffect.release();
			}
		}
	}

	void endTurn() {
		if (isBattleOver()) {
			return;
		}
		if (willRetreat) {
			retreat();
			return;
		}
		nextTurn();
	}

	/// <summary>
	/// Starts the next turn in which someone can act; when a whole round has no one who can, the
	/// attack has failed.
	/// </summary>
	void nextTurn() {
		countDownInfantry.stopCountDown();
		for (int tries = 0; tries < turnOrder.Length; tries++) {
			turnIndex++;
			if (turnIndex == turnOrder.Length) {
				turnIndex = 0;
				roundCount++;
			}
			TurnObject turn = turnOrder[turnIndex];
			actors.Clear();
			List<UnitV2> units = new List<UnitV2>(leftUnits);
			units.AddRange(rightUnits);
			foreach (UnitV2 unit in units) {
				Skill skill = turn.isMyTurn(unit) ? unit.getSkill(turn.isFuryTurn) : null;
				if (skill != null) {
					actors.Add(skill);
				}
			}
			if (actors.Count > 0) {
				turnCount++;
				if (turn.armyType == ArmyType.Infantry && !turn.isFuryTurn) {
					countDownInfantry.startCountDown();
				}
				foreach (Skill skill in actors) {
					skill.unit.unitTurnCount++;
					skill.runSkill();
				}
				return;
			}
		}
		finishBattle(playerSide == UnitSide.Right);
	}

	public void onUnitDie(UnitV2 unit) {
		(unit.unitSide == UnitSide.Left ? leftUnits : rightUnits).Remove(unit);
		refreshLayoutSlots(unit.unitSide);
		if (unit.isMyUnit && unit.isUnit()) {
			myCasualty.PutInt(unit.unitId.ToString(), myCasualty.GetInt(unit.unitId.ToString()) + 1);
		}
	}

	bool isBattleOver() {
		bool leftAlive = leftUnits.Count > 0;
		bool rightAlive = rightUnits.Count > 0;
		if (leftAlive && rightAlive) {
			return false;
		}
		finishBattle(playerSide == UnitSide.Left ? leftAlive : rightAlive);
		return true;
	}

	/// <summary>
	/// The player leaves the fight: it is lost.
	/// </summary>
	public void retreat() {
		isRetreat = true;
		battleStep = BattleStep.Retreat;
		finishBattle(false);
	}

	/// <summary>
	/// The fight is over: the battle kind reports it (the troops lost go to reinforcement), then the
	/// end-battle dialog shows.
	/// </summary>
	void finishBattle(bool win) {
		isWin = win;
		battleStep = BattleStep.End;
		countDownInfantry.stopCountDown();
		retreatController.gameObject.SetActive(false);
		if (!battleDataAdapter.isReplayBattle) {
			battleDataAdapter.onBattleEnd(this);
			BattleCountUserLevelPerSession.instance.tracking();
			if (myCasualty.Size() > 0) {
				ReinforcementController.instance.casualties.updateCasualties(myCasualty);
			}
		}
		SoundEffectController.spawn0(win ? SoundType.WinShort : SoundType.LoseShort);
		new LanvonoBattleFlowTracking(battleDataAdapter.battleType, LanvonoBattleFlowTracking.BattleStage.end, battleDataAdapter, win ? 1 : 0, turnCount, roundCount).track();
		Invoke("showEndBattleDialog", 1f);
	}

	void showEndBattleDialog() {
		endBattleDialog.gameObject.SetActive(true);
	}

	/// <summary>
	/// The battle data with the field as the fight started (the sides' units, heroes, gates and
	/// towers) and the attacker: "a_tag", "a_name", "a_lv".
	/// </summary>
	ISFSObject fieldData() {
		ISFSObject data = SFSObject.NewFromJsonData(battleDataAdapter.battleData.ToJson());
		data.PutUtfString("a_tag", SmartFoxConnection.playerTag);
		data.PutUtfString("a_name", SmartFoxConnection.nickname);
		data.PutInt("a_lv", SmartFoxConnection.playerLevel);
		foreach (UnitSide side in new UnitSide[] { UnitSide.Left, UnitSide.Right }) {
			ISFSObject sideData = SFSObject.NewFromJsonData(battleDataAdapter.side(side).ToJson());
			ISFSObject units = SFSObject.NewInstance();
			ISFSObject heroes = SFSObject.NewInstance();
			List<int> buildings = new List<int>();
			foreach (UnitV2 unit in allUnits) {
				if (unit.unitSide != side) {
					continue;
				}
				if (unit.isHero()) {
					heroes.PutIntArray(unit.unitId.ToString(), heroItems[unit.unitId]);
				} else if (unit.isUnit()) {
					units.PutInt(unit.unitId.ToString(), units.GetInt(unit.unitId.ToString()) + 1);
				} else {
					buildings.Add(unit.unitId);
				}
			}
			sideData.PutSFSObject("units", units);
			sideData.PutSFSObject("heroes", heroes);
			sideData.PutIntArray("def", buildings.ToArray());
			data.PutSFSObject(side == UnitSide.Left ? "left" : "right", sideData);
		}
		return data;
	}

	/// <summary>
	/// The fight to watch again: the field as it started and the random draws it made.
	/// </summary>
	public string replayJson() {
		if (battleDataAdapter.isReplayBattle) {
			return battleDataAdapter.battleData.ToJson();
		}
		fightData.PutSFSObject("random", ((NormalRandomAdapter)battleDataAdapter.randomAdapter).toSFSObject());
		return fightData.ToJson();
	}

	/// <summary>
	/// The player's casualties as the reinforcement counts them: by army, then by unit type.
	/// </summary>
	public ISFSObject casualtyByArmyType() {
		ISFSObject result = SFSObject.NewInstance();
		string[] keys = { "inf_ca", "sup_ca", "ski_ca", "cav_ca" };
		foreach (string key in keys) {
			result.PutSFSObject(key, SFSObject.NewInstance());
		}
		foreach (string key in myCasualty.GetKeys()) {
			int unitId = int.Parse(key);
			int armyType = (int)UnitManager.armyTypeOf(unitId);
			if (armyType >= 1 && armyType <= 4) {
				ISFSObject army = result.GetSFSObject(keys[armyType - 1]);
				string type = UnitManager.getType(unitId).ToString();
				army.PutInt(type, army.GetInt(type) + myCasualty.GetInt(key));
			}
		}
		return result;
	}

	/// <summary>
	/// Leaves the battle scene for the scene the battle came from, under the cloud cover.
	/// </summary>
	public void closeBattleScene() {
		cleanBattle();
		CloudCoverController.show0(CloudCoverController.Anims.cover, battleDataAdapter.backToScene);
	}

	/// <summary>
	/// Takes everything of the battle off the field, and stops its music.
	/// </summary>
	public void cleanBattle() {
		CancelInvoke();
		SoundEffectController.stopBackgroundMusic();
		foreach (UnitV2 unit in allUnits) {
			Destroy(unit.gameObject);
		}
		allUnits.Clear();
		leftUnits.Clear();
		rightUnits.Clear();
		myUnits.Clear();
		myUnitsNextTurn.Clear();
		actors.Clear();
		damageEffects.Clear();
		myTower = null;
		ProjectileSpawnController.getIns().cleanAllPool();
		battleRuneController.clear();
		Time.timeScale = 1f;
	}

	/// <summary>
	/// The connection is lost: the fight stops where it is.
	/// </summary>
	public void onDisconnect() {
		battleStep = BattleStep.End;
		CancelInvoke();
	}
}
