/*
 * Runs battles in the battle scene from a GameRun logged in with the battle data, then checks the
 * units, the requests sent to the test server and the dialogs shown. A battle begins either from
 * the world map by scouting land 7 or from an arena answer built with the sides a test needs;
 * waitBattle then waits for the battle scene and its units before the test acts. fight presses
 * Start and waits for the End step, after which the end dialog, the replay saved and the defence
 * log are checked. Damage checks compare against the armored formula, and a replay is compared
 * with its fight through the survivors string.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The battle scene: a battle opened from its scout answer, fought on the client from its battle data
/// and ended in the end-battle dialog; replays, revenge and the defence log.
/// </summary>
public class BattleTests {
	/// <summary>
	/// Every HUD path below starts here, under the instantiated battle HUD.
	/// </summary>
	const string HUD = "BattleHUD(Clone)/Canvas/";

	/// <summary>
	/// The game logged in to the home scene, with the battle data of tests/data/battle.
	/// </summary>
	static GameRun start() {
		GameRun run = new GameRun();
		run.data("battle");
		run.login();
		return run;
	}

	/// <summary>
	/// Scouts land 7 from the world map and waits for the battle's scout screen.
	/// </summary>
	static BattleTurnController scoutLand(GameRun run) {
		// The world map must be showing, and have had two frames, before land 7 is scouted from
		// it.
		ScreenManager.ShowWorldMapScene();
		run.frames(2);
		WorldMapSceneController.instance.clientScoutLand(7);
		return waitBattle(run);
	}

	static BattleTurnController waitBattle(GameRun run) {
		// The scene name alone is not enough: the wait also needs the battle controller and at
		// least one left unit, then one more frame, before the battle is handed to the test.
		run.until(() => SceneManager.GetActiveScene().name == "BattleScene" && BattleTurnController.getIns() != null && BattleTurnController.getIns().leftUnits.Count > 0);
		run.frames(1);
		return BattleTurnController.getIns();
	}

	static void fight(GameRun run, BattleTurnController battle) {
		run.click(HUD + "StartButton");
		// Fights get a bound of 120 passed to until, and the longest fight 300, where the shorter
		// waits pass none.
		run.until(() => battle.battleStep == BattleStep.End, 120);
	}

	/// <summary>
	/// Joins each unit as side, id and current HP, left units first, as in "L1101:100 R6101:25"; a
	/// fight and its replay must give the same string.
	/// </summary>
	static string survivors(BattleTurnController battle) {
		List<string> units = new List<string>();
		foreach (UnitV2 unit in battle.leftUnits) units.Add("L" + unit.unitId + ":" + unit.currentHP);
		foreach (UnitV2 unit in battle.rightUnits) units.Add("R" + unit.unitId + ":" + unit.currentHP);
		return string.Join(" ", units);
	}

	static string text(string path) {
		// Expects the object to exist; a missing path fails inside this helper.
		return GameObject.Find(path).GetComponent<Text>().text;
	}

	[Fact]
	public void anArenaBattleRunsFromItsDataToTheResultAndBackHome() {
		using (GameRun run = start()) {
			SingleArenaController.instance.battleScoutSingleArena();
			BattleTurnController battle = waitBattle(run);
			// The arena battle's sides come from the data's arena answer: 7 units on the left and
			// 5 on the right.
			Assert.Equal(7, battle.leftUnits.Count);
			Assert.Equal(5, battle.rightUnits.Count);

			fight(run, battle);
			// The arena start sends land 0 with battle type 4 and the unit counts; its end goes as
			// battleEnd with the difficulty, while a world map battle ends with battle_end.
			Assert.Equal("{\"land_id\":0,\"battle_type\":4,\"units\":{\"1101\":3,\"2101\":2,\"4101\":1}}", run.server.LastRequest("battle_start").Params.ToJson());
			Assert.True(battle.isWin);
			Assert.Empty(battle.rightUnits);
			Assert.Equal("{\"land_id\":0,\"battle_type\":4,\"difficult\":1}", run.server.LastRequest("battleEnd").Params.ToJson());
			Assert.NotNull(run.server.LastRequest("casualties"));

			// The end dialog shows after a delay; 5 seconds later it lists two rewards and one
			// casualty entry per entry in the player's casualties.
			run.seconds(5);
			Transform rewards = GameObject.Find(HUD + "EndBattleDialog/Rewards").transform;
			Assert.Equal(2, rewards.childCount);
			Assert.Equal("300", rewards.GetChild(0).Find("Counter/Value").GetComponent<Text>().text);
			Assert.Equal("5", rewards.GetChild(1).Find("Counter/Value").GetComponent<Text>().text);
			Assert.Equal(battle.myCasualty.Size(), GameObject.Find(HUD + "EndBattleDialog/Casualties").transform.childCount);

			run.click(HUD + "EndBattleDialog/ConfirmButton");
			// Back home the session's battle count is 1 and no background music of the battle is
			// still playing.
			run.until(() => SceneManager.GetActiveScene().name == "HomeScene");
			Assert.Equal(1, BattleCountUserLevelPerSession.instance.public_battleCount);
			Assert.DoesNotContain(SoundEffectController.getIns().soundPool, sound => sound.isBackgroundMusic && sound.audioSource.isPlaying);
		}
	}

	static void press(GameRun run, Transform button) {
		// Clicks through pointer input and waits a single frame, one less than run.click's
		// helpers.
		UnityEngine.EventSystems.PointerInput.Click(button.gameObject);
		run.frames(1);
	}

	/// <summary>
	/// The defence log as the server keeps it: one attack, its replay as the attacker saved it.
	/// </summary>
	static void answerReplays(GameRun run, ISFSObject saved) {
		// Only u, v, rep and revenge come from the saved request; the kind b 3, the date and a
		// reward of 10 diamonds are set here so later checks can read them back.
		ISFSObject replay = SFSObject.NewInstance();
		replay.PutUtfString("u", saved.GetUtfString("u"));
		replay.PutInt("f", 0);
		replay.PutInt("v", saved.GetInt("v"));
		replay.PutInt("b", 3);
		replay.PutLong("d", 1765670400000L);
		replay.PutUtfString("rep", saved.GetUtfString("rep"));
		replay.PutUtfString("reward", "{\"d\":10}");
		replay.PutInt("revenge", saved.GetInt("revenge"));
		ISFSArray arr = SFSArray.NewInstance();
		arr.AddSFSObject(replay);
		ISFSObject answer = SFSObject.NewInstance();
		answer.PutInt("f", 0);
		answer.PutSFSArray("arr", arr);
		run.answer("get_replay", answer.ToJson());
	}

	[Fact]
	public void aWorldMapAttackIsSavedForTheDefenderAndItsReplayEndsAsTheFightDid() {
		using (GameRun run = start()) {
			BattleTurnController battle = scoutLand(run);
			// The scout screen shows the battle's weather, the food cost of 50, and the power
			// balance as left power over the sum of both sides, to three places.
			Assert.Equal(WeatherName.getNameText(battle.battleDataAdapter.battleCondition), text(HUD + "ScoutPanel/Weather/Name"));
			Assert.Equal("{food} <size=24>50</size>", text(HUD + "ScoutPanel/CostText"));
			Assert.Equal(battle.leftPower / (battle.leftPower + battle.rightPower), GameObject.Find(HUD + "ScoutPanel/PowerPanel/PowerBalance").GetComponent<Slider>().value, 3);

			fight(run, battle);
			string fought = survivors(battle);
			ISFSObject saved = run.server.LastRequest("save_replay").Params;
			// The replay is saved against the defender's tag, with revenge 0 after a win and 1
			// after a loss.
			Assert.Equal("#ENEMY1", saved.GetUtfString("u"));
			Assert.Equal(battle.isWin ? 0 : 1, saved.GetInt("revenge"));
			ISFSObject end = run.server.LastRequest("battle_end").Params;
			Assert.Equal(7, end.GetInt("land_id"));
			Assert.Equal(battle.isWin, end.GetBool("win"));

			run.seconds(2);
			run.click(HUD + "EndBattleDialog/ConfirmButton");
			run.until(() => SceneManager.GetActiveScene().name == "WorldMapScene");
			answerReplays(run, saved);
			// The defence log shows the attack under the player's own nickname, since the player
			// is the attacker here.
			DefenseLogDialog log = DefenseLogDialog.static_show(OverlayCanvasController.getIns().transform);
			run.frames(2);
			Assert.NotNull(run.server.LastRequest("get_replay"));
			Transform item = log.content.GetChild(0);
			Assert.Equal(SmartFoxConnection.nickname, item.Find("Name").GetComponent<Text>().text);
			press(run, item.Find("ReplayButton"));

			// The replay is seen from the right side, the defender's, so it ends with the same
			// survivors as the fight but with the opposite result for its viewer.
			BattleTurnController replay = waitBattle(run);
			Assert.True(replay.battleDataAdapter.isReplayBattle);
			Assert.Equal(UnitSide.Right, replay.playerSide);
			run.until(() => replay.battleStep == BattleStep.End, 120);
			Assert.Equal(fought, survivors(replay));
			Assert.NotEqual(battle.isWin, replay.isWin);
		}
	}

	[Fact]
	public void theDefenceLogAvengesAnAttackAndPaysTheDefenceReward() {
		using (GameRun run = start()) {
			// The replay holds the attacker's tag, name and level; revenge 0 leaves the attack
			// open to revenge.
			ISFSObject rep = SFSObject.NewFromJsonData("{\"a_tag\":\"#ENEMY1\",\"a_name\":\"Enemy\",\"a_lv\":6}");
			ISFSObject saved = SFSObject.NewInstance();
			saved.PutUtfString("u", "#H0ST01");
			saved.PutInt("v", BattleVersion.BATTLE_VERSION);
			saved.PutUtfString("rep", rep.ToJson());
			saved.PutInt("revenge", 0);
			answerReplays(run, saved);
			DefenseLogDialog log = DefenseLogDialog.static_show(OverlayCanvasController.getIns().transform);
			run.frames(2);
			Transform item = log.content.GetChild(0);
			// The claim button shows the reward of 10 diamonds; claiming sends the replay with its
			// kind 3 and hides the button.
			Assert.Equal("10", item.Find("ClaimButton/Text").GetComponent<Text>().text);

			press(run, item.Find("ClaimButton"));
			Assert.Equal(3, run.server.LastRequest("claim_replay_reward").Params.GetSFSObject("replay_data").GetInt("b"));
			Assert.False(item.Find("ClaimButton").gameObject.activeSelf);

			press(run, item.Find("RevengeButton"));
			run.until(() => run.server.LastRequest("scout_revenge") != null);
			// Revenge scouts the attacker with its tag, name and level under the names e_tag, name
			// and lv.
			Assert.Equal("{\"e_tag\":\"#ENEMY1\",\"name\":\"Enemy\",\"lv\":6}", run.server.LastRequest("scout_revenge").Params.ToJson());
			BattleTurnController battle = waitBattle(run);
			Assert.IsType<RevengeBattleAdapter>(battle.battleDataAdapter);
			// The player's army is that of the base's warship 601: a barrack's room of unit 11 less
			// the casualties not reinforced yet, and its hero.
			Assert.Equal(20 - ReinforcementController.instance.casualties.getCasualtiesByUnitType(11), battle.count(UnitSide.Left, ArmyType.Infantry));
			// The warship's hero 101 joins the player's army, against the attacker's 4 units.
			Assert.NotNull(battle.findFirstUnit(101, battle.myUnits));
			Assert.Equal(4, battle.rightUnits.Count);

			fight(run, battle);
			// The attack sends the replay's kind and date along with the tag, and the replay is
			// then marked as avenged.
			ISFSObject attack = run.server.LastRequest("atk_revenge").Params;
			Assert.Equal("#ENEMY1", attack.GetUtfString("e_tag"));
			Assert.Equal(3, attack.GetInt("b"));
			Assert.Equal(1765670400000L, attack.GetLong("d"));
			Assert.Equal(1, ReplaySystemController.instance.replayList[0].revenge);
		}
	}

	/// <summary>
	/// An arena battle of the given sides ("left" and "right" of the battle data).
	/// </summary>
	static BattleTurnController arena(GameRun run, string left, string right) {
		run.answer("arena_single", "{ \"battle_type\": 4, \"left\": " + left + ", \"right\": " + right + " }");
		SingleArenaController.instance.battleScoutSingleArena();
		return waitBattle(run);
	}

	/// <summary>
	/// Damage after armor: damage * (1 - 0.06a / (1 + 0.06a)), which equals damage / (1 + 0.06a).
	/// With armor 2, 100 becomes 100 / 1.12 ≈ 89.29; with armor 4, 100 / 1.24 ≈ 80.65.
	/// </summary>
	static float armored(float damage, float armor) {
		return damage * (1 - 0.06f * armor / (1 + 0.06f * armor));
	}

	[Fact]
	public void theDamageOfABlowFollowsItsKindAndTheTargetsDefences() {
		using (GameRun run = start()) {
			BattleTurnController battle = arena(run, "{ \"units\": { \"1101\": 1, \"4101\": 1 } }", "{ \"units\": { \"1101\": 1, \"4101\": 1 } }");
			UnitV2 from = battle.findFirstUnit(1101, battle.leftUnits);
			UnitV2 infantry = battle.findFirstUnit(1101, battle.rightUnits);
			UnitV2 knight = battle.findFirstUnit(4101, battle.rightUnits);
			DamageCalculator calculator = DamageCalculator.getIns();

			// The infantry's armor is 2 and the knight's 4; pure damage takes no armor off.
			Assert.Equal(armored(100, 2), calculator.makeDamage(100, UnityType.Physic, infantry, from, AttackType.Melee).damage, 3);
			Assert.Equal(100, calculator.makeDamage(100, UnityType.Pure, infantry, from, AttackType.Melee).damage, 3);
			// The knight's skill takes 30% off ranged blows only.
			Assert.Equal(armored(100, 4), calculator.makeDamage(100, UnityType.Physic, knight, from, AttackType.Melee).damage, 3);
			Assert.Equal(armored(70, 4), calculator.makeDamage(100, UnityType.Physic, knight, from, AttackType.Ranged).damage, 3);

			// A magic barrier of 30 takes the first 30 of a magic blow and the remaining 70 is not
			// reduced by armor.
			infantry.magicalDamageBarrier = 30;
			DamageEffect magic = calculator.makeDamage(100, UnityType.Magic, infantry, from, AttackType.Ranged);
			Assert.Equal(30, magic.magicShieldDamage, 3);
			Assert.Equal(70, magic.damage, 3);
			// A block of 20 takes its share of a physical blow before armor: 100 - 20 = 80, then
			// 80 / 1.12 ≈ 71.43.
			infantry.damageBlock = 20;
			DamageEffect blocked = calculator.makeDamage(100, UnityType.Physic, infantry, from, AttackType.Melee);
			Assert.Equal(20, blocked.physicShieldDamage, 3);
			Assert.Equal(armored(80, 2), blocked.damage, 3);

			// An evasion chance of 1 makes every blow miss, with no damage at all.
			SkillEffect402 dodge = SkillEffect.spawn<SkillEffect402>();
			dodge.evasionChance = 1;
			infantry.addSkillEffect(dodge);
			DamageEffect missed = calculator.makeDamage(100, UnityType.Physic, infantry, from, AttackType.Melee);
			Assert.True(missed.isMiss);
			Assert.Equal(0, missed.damage);
		}
	}

	[Fact]
	public void aSupporterShootsTheFirstEnemyOfItsRow() {
		using (GameRun run = start()) {
			BattleTurnController battle = arena(run, "{ \"units\": { \"2101\": 1 } }", "{ \"units\": { \"1101\": 2 } }");
			run.click(HUD + "StartButton");
			run.until(() => battle.turnCount == 2);
			// The battle's first recorded random float decides which amount applies: at or below
			// 0.2 the full 15, otherwise 15 / 1.12 ≈ 13.39 after armor 2.
			float roll = ((NormalRandomAdapter)battle.battleDataAdapter.randomAdapter).toSFSObject().GetSFSArray("f").GetFloat(0);
			float damage = roll <= 0.2f ? 15 : armored(15, 2);
			Assert.Equal(new float[] { 100 - damage, 100 }, new float[] { battle.rightUnits[0].currentHP, battle.rightUnits[1].currentHP });
			// Only the first enemy, which stands in row 0, is hit; the second keeps 100.
			Assert.Equal(0, battle.rightUnits[0].unitLocation.row);
		}
	}

	[Fact]
	public void aKnightStrikesTwiceInItsCharge() {
		using (GameRun run = start()) {
			BattleTurnController battle = arena(run, "{ \"units\": { \"4101\": 1 } }", "{ \"units\": { \"1101\": 1 } }");
			run.click(HUD + "StartButton");
			run.until(() => battle.turnCount == 2);
			// Two blows of 30 reduced by armor 2: 2 * 30 / 1.12 ≈ 53.57, leaving about 46.43.
			Assert.Equal(100 - 2 * armored(30, 2), battle.rightUnits[0].currentHP, 3);
		}
	}

	[Fact]
	public void theBarrageTowerWarmsUpTwoTurnsThenShellsTheField() {
		using (GameRun run = start()) {
			BattleTurnController battle = arena(run, "{ \"units\": { \"1101\": 1 } }", "{ \"def\": [ 5101, 6301 ] }");
			UnitV2 infantry = battle.leftUnits[0];
			run.click(HUD + "StartButton");
			run.until(() => battle.roundCount == 3);
			// Through round 3 the tower has not fired; by round 4 it has hit three times for 20
			// each after armor: 100 - 3 * 17.86 ≈ 46.43.
			Assert.Equal(100, infantry.currentHP);
			run.until(() => battle.roundCount == 4);
			Assert.Equal(100 - 3 * armored(20, 2), infantry.currentHP, 3);
		}
	}

	[Fact]
	public void aRetreatEndsTheFightAtTheTurnsEndAsALoss() {
		using (GameRun run = start()) {
			BattleTurnController battle = scoutLand(run);
			run.click(HUD + "StartButton");
			run.until(() => battle.battleStep == BattleStep.BeingCalc);
			// The retreat is only marked while the turn is being computed; the battle ends at that
			// turn's end, lost with enemies left, and battle_end carries retreat.
			run.click(HUD + "RetreatButton");
			Assert.True(battle.willRetreat);
			run.until(() => battle.battleStep == BattleStep.End);
			Assert.True(battle.isRetreat);
			Assert.False(battle.isWin);
			Assert.True(battle.rightUnits.Count > 0);
			Assert.True(run.server.LastRequest("battle_end").Params.GetBool("retreat"));
			run.seconds(2);
			// The lost battle's end dialog shows the None label as its first reward.
			Assert.Equal(new NoneLanguage().getText(), GameObject.Find(HUD + "EndBattleDialog/Rewards").transform.GetChild(0).Find("Label").GetComponent<Text>().text);
		}
	}

	[Fact]
	public void theFormationKeepsWithinWhatThePlayerHas() {
		using (GameRun run = start()) {
			BattleTurnController battle = scoutLand(run);
			press(run, battle.findFirstUnit(1101, battle.myUnits).transform);
			// Infantry 1101 starts at 3 of the 4 the player has; the second increase would pass 4,
			// so the count stays at 4.
			Assert.Equal("3/4", text(HUD + "UnitMenu/Panel/Num"));
			run.click(HUD + "UnitMenu/Panel/Counter/IncreaseButton");
			run.click(HUD + "UnitMenu/Panel/Counter/IncreaseButton");
			Assert.Equal(4, battle.count(UnitSide.Left, ArmyType.Infantry));
			Assert.Equal("4/4", text(HUD + "UnitMenu/Panel/Num"));
			run.click(HUD + "UnitMenu/Panel/Counter/DecreaseButton");
			Assert.Equal(3, battle.count(UnitSide.Left, ArmyType.Infantry));

			// Change0 replaces unit 1101 with another infantry, 1201, of which the player has 2;
			// battle_start then sends 1201 in place of 1101.
			run.click(HUD + "UnitMenu/Panel/Change0");
			Assert.Null(battle.findFirstUnit(1101, battle.myUnits));
			Assert.Equal(2, battle.count(UnitSide.Left, ArmyType.Infantry));
			Assert.Equal("2/2", text(HUD + "UnitMenu/Panel/Num"));
			run.click(HUD + "StartButton");
			Assert.Equal("{\"2101\":2,\"4101\":1,\"1201\":2}", run.server.LastRequest("battle_start").Params.GetSFSObject("units").ToJson());
		}
	}

	[Fact]
	public void backFromTheScoutScreenLeavesForTheWorldMap() {
		using (GameRun run = start()) {
			BattleTurnController battle = scoutLand(run);
			run.click(HUD + "ScoutPanel/BackButtonPanel/BackButton");
			run.until(() => SceneManager.GetActiveScene().name == "WorldMapScene");
			// Going back from the scout screen leaves the battle without starting it.
			Assert.Null(run.server.LastRequest("battle_start"));
		}
	}

	[Fact]
	public void theManaButtonOpensTheBuyManaPanel() {
		using (GameRun run = start()) {
			scoutLand(run);
			run.click(HUD + "ManaButton");
			// The open dialog's name is compared without the "(Clone)" that instantiation adds.
			Assert.Equal("BuyManaPanel", OverlayCanvasController.getIns().go_Dialog.name.Replace("(Clone)", ""));
		}
	}

	[Fact]
	public void anEnemyUnitIsInspectedAndTheFieldBringsBackThePowerBalance() {
		using (GameRun run = start()) {
			BattleTurnController battle = scoutLand(run);
			// An enemy unit shows its info with three stats in place of the power panel and opens
			// no unit menu.
			press(run, battle.findFirstUnit(6101, battle.rightUnits).transform);
			Assert.True(GameObject.Find(HUD + "UnitInfo") != null);
			Assert.Null(GameObject.Find(HUD + "ScoutPanel/PowerPanel"));
			Assert.Equal(new LvLanguage().getText() + "1", text(HUD + "UnitInfo/Troop/Level"));
			Transform stats = GameObject.Find(HUD + "UnitInfo/Stats").transform;
			Assert.Equal(3, stats.childCount);
			Assert.Equal("<color=White>25</color>", stats.GetChild(0).Find("Value").GetComponent<Text>().text);
			Assert.Null(GameObject.Find(HUD + "UnitMenu/Panel"));

			// An own unit opens the unit menu; a click on the background closes it and brings back
			// the power panel.
			press(run, battle.findFirstUnit(1101, battle.myUnits).transform);
			Assert.NotNull(GameObject.Find(HUD + "UnitMenu/Panel"));
			run.click("BattleHUD(Clone)/Background");
			Assert.NotNull(GameObject.Find(HUD + "ScoutPanel/PowerPanel"));
			Assert.Null(GameObject.Find(HUD + "UnitMenu/Panel"));
		}
	}

	[Fact]
	public void theRunesOfEachSideStandBesideItAndRaiseTheStatsOfTheirUnits() {
		using (GameRun run = start()) {
			// The scout answer is the data's own, with a rune added on each side: type 1 at 20% on
			// the left and type 61 at 50% on the right.
			ISFSObject data = SFSObject.NewFromJsonData(System.IO.File.ReadAllText(System.IO.Path.Combine(run.folder, "scout_battle.json")));
			data.GetSFSObject("left").PutSFSObject("runes", SFSObject.NewFromJsonData("{\"r1\":{\"r_type\":1,\"r_percent\":0.2,\"r_gem\":101,\"r_class\":1}}"));
			data.GetSFSObject("right").PutSFSObject("runes", SFSObject.NewFromJsonData("{\"r2\":{\"r_type\":61,\"r_percent\":0.5,\"r_gem\":101,\"r_class\":2}}"));
			run.answer("scout_battle", data.ToJson());
			RuntimeCenterData.RUNE_LIST.GetSFSObject("1").PutUtfStringArray("stats", new[] { "melee_atk", "ranged_atk", "armor" });
			BattleTurnController battle = scoutLand(run);
			// Unit 1101 gets 20 * 1.2 = 24 melee and 2 * 1.2 = 2.4 armor, while supporter 2101
			// keeps its 15; on the right, 6101's 25 ranged becomes 37.5.
			Assert.Equal(24, battle.findFirstUnit(1101, battle.leftUnits).getMeleeDamage(), 3);
			Assert.Equal(2.4f, battle.findFirstUnit(1101, battle.leftUnits).getArmor(), 3);
			Assert.Equal(15, battle.findFirstUnit(2101, battle.leftUnits).getRangedDamage(), 3);
			Assert.Equal(37.5f, battle.findFirstUnit(6101, battle.rightUnits).getRangedDamage(), 3);

			Rune[] runes = Object.FindObjectsOfType<Rune>();
			Assert.Equal(2, runes.Length);
			// The rune objects come in no set order, so the left one is picked by its type.
			Rune left = runes[0].runeUI.runeData.GetInt(GameDefine.Rune.R_TYPE_INT) == 1 ? runes[0] : runes[1];
			Assert.True(left.transform.position.x < battle.leftUnits[0].transform.position.x);
			press(run, left.transform);
			// Pressing the rune shows its description with 20 filled in, followed by a blank line.
			Assert.StartsWith(string.Format(RuneDesResolver.resolve(1).getText(), 20) + "\n\n", text(HUD + "UnitInfo/RuneInfo"));

			run.click(HUD + "StartButton");
			run.until(() => battle.battleStep == BattleStep.BeingCalc);
			// Once the fight is computing, the rune objects have left the field.
			Assert.Empty(Object.FindObjectsOfType<Rune>());
		}
	}

	[Fact]
	public void theFoodThePlayerLacksToStartIsPaidInDiamonds() {
		using (GameRun run = start()) {
			// The land's food cost is raised from 50 to 5000, more than the player has.
			run.answer("scout_battle", System.IO.File.ReadAllText(System.IO.Path.Combine(run.folder, "scout_battle.json")).Replace("\"cost\": 50", "\"cost\": 5000"));
			BattleTurnController battle = scoutLand(run);
			run.click(HUD + "StartButton");
			run.until(() => SpendDiamondDialog.ins != null);
			run.frames(1);
			Transform dialog = SpendDiamondDialog.ins.transform;
			// The missing 1000 food is priced at 50 diamonds; until it is paid nothing is sent and
			// the battle stays in review.
			Assert.Equal(GameUtils.formatNumber(1000), dialog.Find("Missing/Text").GetComponent<Text>().text);
			Assert.Equal("50", dialog.Find("UpgradeButton/Cost").GetComponent<Text>().text);
			Assert.Null(run.server.LastRequest("battle_start"));
			Assert.Equal(BattleStep.UserReview, battle.battleStep);

			// Paying lets the start go on: the fight computes and battle_start goes out for land
			// 7.
			press(run, dialog.Find("UpgradeButton"));
			run.until(() => battle.battleStep == BattleStep.BeingCalc);
			Assert.Equal(7, run.server.LastRequest("battle_start").Params.GetInt("land_id"));
		}
	}

	[Fact]
	public void aWinThatUnlocksAHeroOrBringsMaterialsOpensItsPanelAfterTheResult() {
		using (GameRun run = start()) {
			run.answer("arena_single", "{ \"battle_type\": 4, \"left\": { \"units\": { \"4101\": 2 } }, \"right\": { \"units\": { \"1101\": 1 } }, \"reward\": { \"hero\": 102 } }");
			SingleArenaController.instance.battleScoutSingleArena();
			BattleTurnController first = waitBattle(run);
			fight(run, first);
			run.seconds(2);
			run.click(HUD + "EndBattleDialog/ConfirmButton");
			// A hero reward keeps the battle scene after Confirm until its unlock panel is
			// clicked.
			Assert.Equal("BattleScene", SceneManager.GetActiveScene().name);
			run.click(HUD + "UnlockHero(Clone)");
			run.until(() => SceneManager.GetActiveScene().name == "HomeScene");

			run.answer("arena_single", "{ \"battle_type\": 4, \"left\": { \"units\": { \"4101\": 2 } }, \"right\": { \"units\": { \"1101\": 1 } }, \"reward\": { \"materials\": { \"101\": 2 } } }");
			SingleArenaController.instance.battleScoutSingleArena();
			// Waiting for a controller other than the first stops waitBattle from returning the
			// battle that just ended.
			run.until(() => BattleTurnController.getIns() != first);
			fight(run, waitBattle(run));
			run.seconds(2);
			run.click(HUD + "EndBattleDialog/ConfirmButton");
			// A materials reward opens the chest panel after Confirm.
			Assert.NotNull(Object.FindObjectOfType<OpenChestController>());
		}
	}

	[Fact]
	public void everyKindOfSkillTakesItsTurnsUntilOneSideIsGone() {
		using (GameRun run = start()) {
			BattleTurnController battle = arena(run, "{ \"units\": { \"2201\": 1, \"2301\": 1, \"2401\": 1, \"2501\": 1, \"2601\": 1, \"4201\": 1, \"4301\": 1 }, \"heroes\": { \"203\": [ 203111, 203211 ] } }",
				"{ \"units\": { \"1101\": 4 }, \"def\": [ 6201, 6401 ] }");
			// The units are copied before the fight because the side lists lose units as they
			// fall.
			List<UnitV2> fighters = new List<UnitV2>(battle.leftUnits);
			fighters.AddRange(battle.rightUnits);
			run.click(HUD + "StartButton");
			run.until(() => battle.battleStep == BattleStep.End, 300);
			Assert.True(battle.leftUnits.Count == 0 || battle.rightUnits.Count == 0);
			foreach (UnitV2 unit in fighters) {
				// Each unit, from both sides and fallen or not, must have taken at least one turn.
				Assert.True(unit.unitTurnCount > 0, unit + " never acted");
			}
		}
	}
}
