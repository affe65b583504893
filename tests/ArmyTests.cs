/*
 * Drives the home scene of a GameRun loaded with the army data by clicking scene object paths,
 * then checks what the dialogs show and which requests reach the test server. Each test either
 * starts logged in or, through prepare, sets its own server answers before login so that the
 * requests made while logging in get them. Server messages arrive with run.server.Push, user
 * variables are set on the server, and timers are reached by advancing run.seconds and run.frames.
 * The helpers chain: menu opens a building action, open waits for the dialog it shows, items reads
 * that dialog's list, click acts on one entry, and sent reads what that action sent.
 */
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The army at home, from the home scene as the host starts it (tests/data/army: a base with the
/// academy 81, forge 91, rune towers 101 and 102, elite temple 141, warship 601, garrison 152,
/// tower 61 and gate 51; host/server: the army's answers and master tables).
/// </summary>
public class ArmyTests {
	/// <summary>
	/// Loads the army data but does not log in, so a test can replace an answer that login asks for
	/// (runeGet, get_reinforcement) before calling login itself.
	/// </summary>
	static GameRun prepare() {
		GameRun run = new GameRun();
		run.data("army");
		return run;
	}

	/// <summary>
	/// For tests that keep the data's own answers: the run is logged in and ready in the home
	/// scene.
	/// </summary>
	static GameRun start() {
		GameRun run = prepare();
		run.login();
		return run;
	}

	/// <summary>Selects the building, then clicks the action of its menu.</summary>
	static void menu(GameRun run, int buildingId, string action) {
		// The building is found by its id as the object name under HomeSceneHUD/Buildings, and its
		// menu appears under the overlay canvas once it is selected.
		run.click("HomeSceneHUD/Buildings/" + buildingId);
		run.click("OverlayCanvasController/BuildingMenu/" + action);
	}

	/// <summary>
	/// An empty path clicks the component's own object; otherwise the path is relative, such as
	/// "UpgradePanel/UpgradeButton". The assertion names the missing path and the parent, so a
	/// wrong path fails with a readable message rather than a null reference. The two frames after
	/// the click let its handlers and any dialog they open run before the next step.
	/// </summary>
	static void click(GameRun run, Component from, string path) {
		Transform t = path == "" ? from.transform : from.transform.Find(path);
		Assert.True(t != null, "no " + path + " under " + from.name);
		PointerInput.Click(t.gameObject);
		run.frames(2);
	}

	/// <summary>
	/// Waits two frames first so that a dialog opened by the last click exists. Only one dialog of
	/// the type is expected at a time; the search returns the first it finds.
	/// </summary>
	static T open<T>(GameRun run) where T : Component {
		run.frames(2);
		T found = Object.FindObjectOfType<T>();
		Assert.True(found != null, "no " + typeof(T).Name + " open");
		return found;
	}

	/// <summary>
	/// The array keeps the child order, which is the list order the dialog built; a child without a
	/// T leaves a null entry rather than shortening the array.
	/// </summary>
	static T[] items<T>(Transform content) where T : Component {
		T[] found = new T[content.childCount];
		for (int i = 0; i < found.Length; i++) {
			found[i] = content.GetChild(i).GetComponent<T>();
		}
		return found;
	}

	/// <summary>
	/// LastRequest gives the most recent request of that command, so after repeated sends this
	/// reads the newest parameters; asserting first makes a missing send fail with the command's
	/// name.
	/// </summary>
	static ISFSObject sent(GameRun run, string cmd) {
		Assert.True(run.server.LastRequest(cmd) != null, cmd + " was not sent");
		return run.server.LastRequest(cmd).Params;
	}

	/// <summary>
	/// The notice on screen is put first, ahead of the queued ones, so a Contains check finds a
	/// notice whether it is already shown or still waiting.
	/// </summary>
	static List<string> notices() {
		NotifyController notify = NotifyController.getIns();
		List<string> texts = notify.messages.Select(m => m.text).ToList();
		if (notify.current != null) {
			texts.Insert(0, notify.current.text);
		}
		return texts;
	}

	/// <summary>
	/// Turns the JSON of a server push into the object the client receives.
	/// </summary>
	static ISFSObject obj(string json) {
		return SFSObject.NewFromJsonData(json);
	}

	/// <summary>
	/// Read from the scene controller on each access, so the state and remaining time checked are
	/// those of the live academy building.
	/// </summary>
	static BuildingV2 academy {
		get { return HomeSceneController.instance.academy; }
	}

	/// <summary>Opens the academy and the upgrade panel of its card index.</summary>
	static TroopUpgradeDialog upgradePanel(GameRun run, int card) {
		// The card index follows the academy list: in the tests below, card 0 is spell 1, card 2
		// is unit 11 and card 3 another unit.
		menu(run, 81, "ResearchButton");
		AcademyDialog dialog = open<AcademyDialog>(run);
		click(run, items<AcademyDialogItem>(dialog.contentTransform)[card], "Buttonchoice");
		return open<TroopUpgradeDialog>(run);
	}

	[Fact]
	public void theAcademyListsSpellsUnitsAndElitesWithTheirCostsShowsAUnitAndRefreshesOnAFinish() {
		using (GameRun run = start()) {
			menu(run, 81, "ResearchButton");
			AcademyDialog dialog = open<AcademyDialog>(run);
			AcademyDialogItem[] cards = items<AcademyDialogItem>(dialog.contentTransform);
			// Gold costs are written with a space as thousands separator: 1000 shows as "1 000".
			Assert.Equal(new[] { "800", "900", "1 000", "1 200", "1 200", "1 500", "30" }, cards.Select(c => c.GoldCostText.text));

			// A finish pushed by the server for unit 11 at level 2 needs no request; the card then
			// shows the next level's cost, 2000.
			run.server.Push("uf", obj("{ \"uti\": 11, \"uli\": 2, \"mxp\": 20, \"queues\": {} }"));
			run.frames(4);
			Assert.Equal("2 000", cards[2].GoldCostText.text);
			// The next level of unit 11 needs academy level 2, so the choice opens no upgrade
			// panel and only posts the notice.
			click(run, cards[2], "Buttonchoice");
			Assert.True(Object.FindObjectOfType<TroopUpgradeDialog>() == null);
			Assert.Contains(new RequiredAcademyLevel(2).getText(), notices());
			click(run, cards[2], "ButtonInfo");
			// The info dialog reads the level just pushed: the level word followed by 2.
			Assert.Equal(new LvLanguage().getText() + 2, open<TroopInfoAcademyDialog>(run).text_UnitLevel.text);
			click(run, open<TroopInfoAcademyDialog>(run), "BackButton");

			click(run, cards[3], "ButtonInfo");
			TroopInfoAcademyDialog info = open<TroopInfoAcademyDialog>(run);
			Assert.Equal(UnitNameResolver.resolve(2100).getText(), info.text_UnitName.text);
			Assert.Equal("90", info.text_HealthSize.text);
		}
	}

	/// <summary>
	/// Research takes about 120 seconds: the remaining time is checked between 118 and 120 because
	/// frames pass between the request and the check.
	/// </summary>
	[Fact]
	public void aUnitUpgradeWithEnoughGoldCountsDownAtTheAcademyThenAsksTheFinish() {
		using (GameRun run = start()) {
			click(run, upgradePanel(run, 2), "UpgradeButton");
			Assert.Equal(11, sent(run, "uu").GetInt("uti"));
			run.until(() => academy.buildingState == BuildingState.UpgradingUnit);
			Assert.InRange(academy.remainTime, 118, 120);

			// After 118 more seconds the countdown has not ended, so no finish is asked; three
			// more seconds pass its end and the client sends uf for unit 11.
			run.seconds(118);
			Assert.Null(run.server.LastRequest("uf"));
			run.seconds(3);
			Assert.Equal(11, sent(run, "uf").GetInt("uti"));
			// Three frames let the finish answer apply: unit 11 reaches level 2 and the academy
			// returns to Normal.
			run.frames(3);
			Assert.Equal(2, UnitManager.instance.myunitsData.GetInt("11"));
			Assert.Equal(BuildingState.Normal, academy.buildingState);
		}
	}

	/// <summary>
	/// With gold set to 100 and card 2 costing 1000, the missing gold is 1000 - 100 = 900, offered
	/// for diamonds, and nothing is sent until that dialog is accepted.
	/// </summary>
	[Fact]
	public void aUnitUpgradeWithGoldShortOffersTheMissingGoldForDiamonds() {
		using (GameRun run = start()) {
			run.server.SetUserVariable("g", 100);
			click(run, upgradePanel(run, 2), "UpgradeButton");
			SpendDiamondDialog spend = open<SpendDiamondDialog>(run);
			Assert.Equal("900", spend.resourceMissing.text);
			Assert.Null(run.server.LastRequest("uu"));

			click(run, spend, "UpgradeButton");
			Assert.Equal(11, sent(run, "uu").GetInt("uti"));
		}
	}

	/// <summary>
	/// The first upgrade keeps the academy in UpgradingUnit, so a second one is not sent; instead
	/// the client offers to finish the running research.
	/// </summary>
	[Fact]
	public void anUpgradeWhileTheAcademyResearchesOffersToBoostTheResearch() {
		using (GameRun run = start()) {
			click(run, upgradePanel(run, 2), "UpgradeButton");
			run.until(() => academy.buildingState == BuildingState.UpgradingUnit);

			click(run, upgradePanel(run, 3), "UpgradeButton");
			InstantDialog instant = open<InstantDialog>(run);
			// The note names the research already running, not the unit of the card just chosen,
			// and uu has still been sent only once.
			Assert.Equal("Finish upgrading " + UnitNameResolver.resolve(1100).getText() + " to level 2 now?", instant.noteText.text);
			Assert.Single(run.server.RequestsOf("uu"));

			click(run, instant, "OkButton");
			// Accepting sends ub for unit 11, the research in progress, and its answer ends it at
			// once.
			Assert.Equal(11, sent(run, "ub").GetInt("uti"));
			run.frames(3);
			Assert.Equal(2, UnitManager.instance.myunitsData.GetInt("11"));
			Assert.Equal(BuildingState.Normal, academy.buildingState);
		}
	}

	/// <summary>
	/// The instant button of card 0 prices the research in diamonds (8 here) and sends si for spell
	/// 1, which reaches level 2 on the answer.
	/// </summary>
	[Fact]
	public void aSpellResearchedAtOnceForDiamonds() {
		using (GameRun run = start()) {
			click(run, upgradePanel(run, 0), "InstantButton");
			InstantDialog instant = open<InstantDialog>(run);
			Assert.Equal("8", instant.costText.text);
			click(run, instant, "OkButton");
			Assert.Equal(1, sent(run, "si").GetInt("sti"));
			run.frames(3);
			Assert.Equal(2, RuntimeCenterData.myspellData.GetInt("1"));
		}
	}

	/// <summary>
	/// The answer to uf carries error_code 1, which the client shows as a too-early finish notice;
	/// unit 11 stays at level 1 and, 30 seconds later, uf has still been sent only once.
	/// </summary>
	[Fact]
	public void aFinishRefusedForCheatTimeKeepsTheLevelAndIsNotAskedAgain() {
		using (GameRun run = start()) {
			run.answer("uf", "{ \"error_code\": 1, \"uti\": 11 }");
			click(run, upgradePanel(run, 2), "UpgradeButton");
			run.seconds(121);
			Assert.Contains(new BuildingFinishSoSoonNotificationAdapter().getText(), notices());
			run.seconds(30);
			Assert.Single(run.server.RequestsOf("uf"));
			Assert.Equal(1, UnitManager.instance.myunitsData.GetInt("11"));
		}
	}

	/// <summary>
	/// Each unlock push stores its key at level 1 (a hero gets an array of four item ids) and opens
	/// its unlock panel with the resolved name.
	/// </summary>
	[Fact]
	public void unlockPushesStoreTheUnitSpellAndHeroAndShowThem() {
		using (GameRun run = start()) {
			run.server.Push("unlock_unit", obj("{ \"key\": \"12\" }"));
			run.server.Push("unlock_spell", obj("{ \"key\": \"3\" }"));
			run.server.Push("unlock_hero", obj("{ \"key\": \"201\" }"));
			run.frames(3);
			Assert.Equal(1, UnitManager.instance.myunitsData.GetInt("12"));
			Assert.Equal(1, RuntimeCenterData.myspellData.GetInt("3"));
			Assert.Equal(new[] { 201111, 201211, 201311, 201411 }, RuntimeCenterData.myheroesData.GetIntArray("201"));
			Assert.Equal(UnitNameResolver.resolve(1200).getText(), Object.FindObjectOfType<UnlockUnitController>().text_Name.text);
			Assert.Equal(UnitNameResolver.resolve(300).getText(), Object.FindObjectOfType<UnlockSpellController>().text_Name.text);
			Assert.Equal(HeroNameResolver.resolve(201).getText(), Object.FindObjectOfType<UnlockHeroController>().text_Name.text);

			// A hero whose warship has one already takes no slot of its own.
			run.server.Push("unlock_hero", obj("{ \"key\": \"102\" }"));
			run.frames(3);
			// Only the warship 601 holds a hero slot after hero 102 is unlocked.
			Assert.Equal(new[] { "601" }, RuntimeCenterData.myUse.GetSFSObject("herosuse").GetKeys());
		}
	}

	/// <summary>
	/// With power stone set to 0, the elite's cost is all missing: 25 is offered for diamonds and
	/// ecreate waits until the offer is accepted.
	/// </summary>
	[Fact]
	public void anEliteWithPowerStoneShortIsSummonedForDiamonds() {
		using (GameRun run = start()) {
			run.server.SetUserVariable("ps", 0);
			menu(run, 141, "EliteButton");
			EliteTempleDialog temple = open<EliteTempleDialog>(run);
			EliteTempleDialogItem[] cards = items<EliteTempleDialogItem>(temple.contentTransform);
			Assert.Equal(3, cards.Length);
			click(run, cards[0], "Buttonchoice");
			click(run, open<EliteCreateDialog>(run), "UpgradeButton");

			SpendDiamondDialog spend = open<SpendDiamondDialog>(run);
			Assert.Equal("25", spend.resourceMissing.text);
			Assert.Null(run.server.LastRequest("ecreate"));
			click(run, spend, "UpgradeButton");
			// The first elite card sends elite 1021; its answer stores it at level 1 and shows the
			// unlock panel named from 102100.
			Assert.Equal(1021, sent(run, "ecreate").GetInt("uti"));
			run.frames(3);
			Assert.Equal(1, UnitManager.instance.myelitesData.GetInt("1021"));
			Assert.Equal(UnitNameResolver.resolve(102100).getText(), Object.FindObjectOfType<UnlockUnitController>().text_Name.text);
		}
	}

	/// <summary>
	/// The answer to heroChange is set first, so choosing hero 102 for warship 601 comes back with
	/// the same pair.
	/// </summary>
	[Fact]
	public void aHeroGoesOnTheWarshipsAltarUnlessItIsTheOneThere() {
		using (GameRun run = start()) {
			run.answer("heroChange", "{ \"hi\": 102, \"bi\": 601 }");
			menu(run, 601, "HeroButton");
			HeroAltarDialog altar = open<HeroAltarDialog>(run);
			HeroAltarDialogItem[] rows = items<HeroAltarDialogItem>(altar.content.transform);
			// The first row is the hero already on the altar: choosing it posts the in-use notice
			// and sends nothing.
			click(run, rows[0], "ChoiceButton");
			Assert.Contains(new HeroIsUsingNotifycationAdapter().getText(), notices());
			Assert.Null(run.server.LastRequest("heroChange"));

			click(run, rows[1], "InfoButton");
			HeroInfoDialog info = open<HeroInfoDialog>(run);
			Assert.Equal(HeroNameResolver.resolve(102).getText(), info.text_HeroName.text);
			// The second row's info dialog shows hero 102 and its power; Choose there sends
			// heroChange with the hero and the building, and the answer records 102 under 601 in
			// herosuse and puts a Hero object under the warship.
			Assert.Equal("Power 145", info.text_Power.text);
			click(run, info, "ChooseButton");
			ISFSObject request = sent(run, "heroChange");
			Assert.Equal(102, request.GetInt("hi"));
			Assert.Equal(601, request.GetInt("bi"));
			run.frames(3);
			Assert.Equal(102, RuntimeCenterData.myUse.GetSFSObject("herosuse").GetInt("601"));
			Assert.NotNull(HomeSceneController.instance.getById(601).myTransform.Find("Hero"));
		}
	}

	[Fact]
	public void theWarshipHasItsHeroFromTheStart() {
		using (GameRun run = start()) {
			// The hero comes from the login data: the warship has its Hero object at once, while
			// the garrison 152 has none.
			Assert.NotNull(HomeSceneController.instance.getById(601).myTransform.Find("Hero"));
			Assert.Null(HomeSceneController.instance.getById(152).myTransform.Find("Hero"));
		}
	}

	/// <summary>BuildingUpgradeDialogResolver has no upgrade adapter for the rune towers and the elite temple.</summary>
	[Fact]
	public void theRuneTowersAndTheEliteTempleOfferNoUpgradeTheWarshipDoes() {
		using (GameRun run = start()) {
			foreach (int id in new[] { 101, 102, 141, 601 }) {
				run.click("HomeSceneHUD/Buildings/" + id);
				// Each building is selected right before its check; of the four, only the
				// warship's menu is expected to carry an UpgradeButton.
				Assert.Equal(id == 601, GameObject.Find("OverlayCanvasController/BuildingMenu/UpgradeButton") != null);
			}
		}
	}

	/// <summary>
	/// Item1 of hero 101 in the forge shows its name and the materials it needs as id, owned and
	/// needed counts, one per line.
	/// </summary>
	[Fact]
	public void aForgeUpgradeCountsDownThenTheFinishedItemShows() {
		using (GameRun run = start()) {
			menu(run, 91, "ForgeButton");
			ForgeDialog forge = open<ForgeDialog>(run);
			click(run, forge.content.Find("101"), "Item1");
			Assert.Equal("Commander's Sword", forge.text_ItemName.text);
			Assert.Equal("101: 3/2\n", forge.text_Materials.text);

			click(run, forge, "UpgradePanel/UpgradeButton");
			// The upgrade sends heroUp with hero 101 and the next item id; the countdown has not
			// ended after 175 seconds and has after 181, when heroFinish is sent.
			ISFSObject request = sent(run, "heroUp");
			Assert.Equal(101, request.GetInt("hi"));
			Assert.Equal(101112, request.GetInt("item_id"));
			run.seconds(175);
			Assert.Null(run.server.LastRequest("heroFinish"));
			run.seconds(6);
			Assert.Equal(101, sent(run, "heroFinish").GetInt("hi"));
			// After the answer, hero 101's first item is the new id and its label shows level 2.
			run.frames(3);
			Assert.Equal(101112, RuntimeCenterData.myheroesData.GetIntArray("101")[0]);
			Assert.Equal(new LvLanguage().getText() + 2, forge.content.Find("101/Item1/Text").GetComponent<Text>().text);
		}
	}

	[Fact]
	public void aRuneSummonedWhileTheTowerIsBusyIsBoostedShownAndReclaimed() {
		using (GameRun run = start()) {
			menu(run, 102, "RuneButton");
			RuneSummonDialog summon = open<RuneSummonDialog>(run);
			// One of the tower's two rune places is used at the start.
			Assert.Equal("1/2", summon.text_RunePlaced.text);
			// The rune type entries are clicked on their own object, hence the empty path; the
			// first entry sends runeSummon for type 1 at tower 102 and puts the tower in
			// SummoningRune.
			click(run, summon.contentRune.transform.GetChild(0), "");
			ISFSObject request = sent(run, "runeSummon");
			Assert.Equal(1, request.GetInt(GameDefine.Rune.R_TYPE_INT));
			Assert.Equal(102, request.GetInt("bi"));
			run.until(() => HomeSceneController.instance.getById(102).buildingState == BuildingState.SummoningRune);

			menu(run, 102, "RuneButton");
			// A second summon while the tower is busy opens a boost offer instead; accepting sends
			// runeBoost for the tower and, once answered, the new rune-a2 appears under it.
			click(run, open<RuneSummonDialog>(run).contentRune.transform.GetChild(1), "");
			InstantDialog boost = open<InstantDialog>(run);
			Assert.Equal(new NoteBoostRuneSummon(new OffensiveColossusLanguage().getText()).getText(), boost.noteText.text);
			click(run, boost, "OkButton");
			Assert.Equal(102, sent(run, "runeBoost").GetInt("bi"));
			run.frames(3);
			RuneUI rune = HomeSceneController.instance.getById(102).myTransform.Find("rune-a2").GetComponent<RuneUI>();

			click(run, rune, "InfoButton");
			// The rune's info shows the remaining time, and Reclaim asks to confirm before sending
			// runeRemove with the rune's uuid.
			Assert.StartsWith("Remain Time : ", open<RuneInfo>(run).text_time.text);
			click(run, rune, "ReclaimButton");
			ReclaimRuneDialog reclaim = open<ReclaimRuneDialog>(run);
			Assert.Equal(new DoYouWantRemoveRune().getText(), reclaim.Note.text);
			click(run, reclaim, "ActionButton");
			Assert.Equal("rune-a2", sent(run, "runeRemove").GetUtfString(GameDefine.Rune.R_UUID_STRING));
			// The removal then arrives as a server push for tower 102; afterwards the rune's
			// component is gone from the scene and rune-a2 is no longer among the attack runes.
			run.answer("runeRemove", null);
			run.server.Push("runeRemove", obj("{ \"bi\": 102, \"r_uuid\": \"rune-a2\" }"));
			run.frames(3);
			Assert.True(rune == null);
			Assert.False(RuntimeCenterData.myATKRunes.ContainsKey("rune-a2"));
		}
	}

	[Fact]
	public void theRunesOfATroopAndOfATowerGoToTheServerOnBackAndTheChosenOnesChangeTheSlots() {
		using (GameRun run = start()) {
			// The troop change answer is set first; rune type 1 is given three stats so that its
			// percentage applies to the pikemen's armor.
			run.answer("uchange", "{ \"bi\": 601, \"uti\": 1011 }");
			RuntimeCenterData.RUNE_LIST.GetSFSObject("1").PutUtfStringArray("stats", new[] { "melee_atk", "ranged_atk", "armor" });
			menu(run, 601, "TroopButton");
			TroopDialog troops = open<TroopDialog>(run);
			TroopItem[] units = items<TroopItem>(troops.content);
			Assert.Equal(3, units.Length);
			click(run, units[0], "InfoButton");
			TroopInfoDialog info = open<TroopInfoDialog>(run);
			// rune-a1's 10% of the pikemen's armor 5
			Transform armor = info.parent.Cast<Transform>().Single(row => row.GetChild(0).GetComponent<Text>().text == new ArmorLanguage().getText());
			// Base armor 5 plus 10% of it from rune-a1 gives the "+ 0.5".
			Assert.Equal("<color=white>5</color> + 0.5", armor.GetChild(2).GetComponent<Text>().text);
			// rune-a1 is already on unit 11, so tapping it takes it off, and Back then sends
			// runeUnitAdd for unit 11 in rune class 1 with an empty list.
			click(run, info.runeContent, "rune-a1");
			click(run, info, "BackButton");
			ISFSObject runes = sent(run, "runeUnitAdd");
			Assert.Empty(runes.GetUtfStringArray("uuids"));
			Assert.Equal(11, runes.GetInt("uti"));
			Assert.Equal(1, runes.GetInt(GameDefine.Rune.R_CLASS_INT));

			// Choosing the second unit sends uchange with 1011; the answer puts 1011 in the
			// warship's unitsuse slot.
			click(run, units[1], "ChooseButton");
			Assert.Equal(1011, sent(run, "uchange").GetInt("uti"));
			run.frames(3);
			Assert.Equal(1011, RuntimeCenterData.myUse.GetSFSObject("unitsuse").GetInt("601"));

			menu(run, 61, "TowerButton");
			TowerDialog towers = open<TowerDialog>(run);
			click(run, towers.contentTransform.GetChild(0), "InfoButton");
			TowerInfoDialog tower = open<TowerInfoDialog>(run);
			Assert.Equal("Health 800", tower.text_Hp.text);
			// rune-d1 is not on tower 61, so tapping it adds it and Back sends it in the list for
			// 61.
			click(run, tower.runeContent, "rune-d1");
			click(run, tower, "BackButton");
			runes = sent(run, "runeUnitAdd");
			Assert.Equal(new[] { "rune-d1" }, runes.GetUtfStringArray("uuids"));
			Assert.Equal(61, runes.GetInt("uti"));

			// Choosing the second tower sends tchange with 62, and after the answer building 62
			// stands in the scene where 61 was; the gate list works the same way with gchange.
			click(run, towers.contentTransform.GetChild(1), "ChoiceButton");
			Assert.Equal(62, sent(run, "tchange").GetInt("bi"));
			run.frames(3);
			Assert.NotNull(GameObject.Find("HomeSceneHUD/Buildings/62"));
			Assert.Null(GameObject.Find("HomeSceneHUD/Buildings/61"));

			menu(run, 51, "GateButton");
			click(run, open<GateDialog>(run).content.transform.GetChild(1), "ChoiceButton");
			Assert.Equal(52, sent(run, "gchange").GetInt("bi"));
		}
	}

	/// <summary>Opens the item's info, goes back with no change, opens it again and taps the rune: what Back then sends.</summary>
	static ISFSObject secondLook<T>(GameRun run, Component item, System.Func<T, Transform> runes, string rune) where T : Component {
		// The first open and Back make no change, so what the second look sends shows whether
		// anything from the first carries over. The rune list lives in a different field of each
		// dialog type, so the caller passes a selector for it.
		click(run, item, "InfoButton");
		click(run, open<T>(run), "BackButton");
		click(run, item, "InfoButton");
		T info = open<T>(run);
		click(run, runes(info), rune);
		click(run, info, "BackButton");
		return sent(run, "runeUnitAdd");
	}

	[Fact]
	public void aSecondLookAtTheRunesOfATroopATowerOrAGateSendsOnlyTheRunesThenChosen() {
		using (GameRun run = prepare()) {
			// The fields the three runes share, joined into each rune's JSON.
			string rune = "\"r_gem\": 101, \"r_percent\": 0.1, \"r_expire_time\": 1765756800000, ";
			// rune-a1 is on unit 11, rune-d1 on tower 61 and rune-d2 on gate 51 from the start.
			run.answer("runeGet", "{ \"atk\": { \"rune-a1\": { " + rune + "\"r_class\": 1, \"r_type\": 1, \"uti\": 11 } }, \"def\": {"
				+ " \"rune-d1\": { " + rune + "\"r_class\": 2, \"r_type\": 61, \"uti\": 61 }, \"rune-d2\": { " + rune + "\"r_class\": 2, \"r_type\": 61, \"uti\": 51 } } }");
			run.login();
			menu(run, 601, "TroopButton");
			TroopItem pikemen = items<TroopItem>(open<TroopDialog>(run).content)[0];
			// Each second look taps the rune already on that item, taking it off, so the expected
			// list is empty for every one of the three.
			ISFSObject runes = secondLook<TroopInfoDialog>(run, pikemen, info => info.runeContent, "rune-a1");
			Assert.Equal(11, runes.GetInt("uti"));
			Assert.Empty(runes.GetUtfStringArray("uuids"));

			menu(run, 61, "TowerButton");
			runes = secondLook<TowerInfoDialog>(run, open<TowerDialog>(run).contentTransform.GetChild(0), info => info.runeContent, "rune-d1");
			Assert.Equal(61, runes.GetInt("uti"));
			Assert.Empty(runes.GetUtfStringArray("uuids"));

			menu(run, 51, "GateButton");
			runes = secondLook<GateInfoDialog>(run, open<GateDialog>(run).content.transform.GetChild(0), info => info.runeContent, "rune-d2");
			Assert.Equal(51, runes.GetInt("uti"));
			Assert.Empty(runes.GetUtfStringArray("uuids"));
		}
	}

	[Fact]
	public void aQueuedReinforcementTicksToItsEndAndTheQueueAndCasualtiesGoToTheServer() {
		using (GameRun run = prepare()) {
			// One infantry entry for unit 11 is queued, ending 30 seconds after the server's
			// current time, with 3 casualties of unit 11 and -1 of unit 12.
			run.answer("get_reinforcement", "{ \"current\": 1765670400000, \"inf\": [\"{\\\"uti\\\":11,\\\"uftl\\\":1765670430000}\"], \"sup\": [], \"ski\": [], \"cav\": [],"
				+ " \"inf_ca\": { \"11\": 3, \"12\": -1 }, \"sup_ca\": {}, \"ski_ca\": {}, \"cav_ca\": {} }");
			run.login();
			// Only the fixed count goes back, once, with the casualties just received.
			ISFSObject fixedCasualties = run.server.RequestsOf("casualties").Single().Params.GetSFSObject("inf_ca");
			// The -1 for unit 12 goes back as 0, while 3 is sent unchanged.
			Assert.Equal("{\"11\":3,\"12\":0}", fixedCasualties.ToJson());
			menu(run, 601, "TroopButton");
			click(run, open<TroopDialog>(run), "ParentPanel/ReinforceButton");
			ReinForceDialog dialog = open<ReinForceDialog>(run);
			// Three casualties less the one already queued leave 2 to show; tapping unit 11 queues
			// another, so the queue holds 2 and the count drops to 1.
			Assert.Equal("2x", dialog.casualtyContent.Find("11/Count").GetComponent<Text>().text);
			click(run, dialog.casualtyContent, "11");
			Assert.Equal(2, dialog.queueContent.childCount);
			Assert.Equal("1x", dialog.casualtyContent.Find("11/Count").GetComponent<Text>().text);
			click(run, dialog, "CloseButton");
			// Closing sends the infantry queue (army type 1) with both entries and the gold
			// change, -40 for the entry added.
			ISFSObject update = sent(run, "update_reinforcement");
			Assert.Equal(1, update.GetInt("army_type"));
			Assert.Equal(2, update.GetSFSArray("queue").Size());
			Assert.Equal(-40, update.GetInt("gold"));

			// After 31 seconds the first entry is due: casualties of unit 11 go from 3 to 2, and
			// the queue goes back with one entry and no gold change.
			run.seconds(31);
			Assert.Equal(2, sent(run, "casualties").GetSFSObject("inf_ca").GetInt("11"));
			update = sent(run, "update_reinforcement");
			Assert.Equal(1, update.GetSFSArray("queue").Size());
			Assert.Equal(0, update.GetInt("gold"));
		}
	}

	[Fact]
	public void reinforcingAllArmiesEmptiesTheOpenDialogsCasualtiesOnTheAnswer() {
		using (GameRun run = start()) {
			// With no negative counts in the login data, no casualties are sent back at login.
			Assert.Empty(run.server.RequestsOf("casualties"));
			menu(run, 601, "TroopButton");
			click(run, open<TroopDialog>(run), "ParentPanel/ReinforceButton");
			ReinForceDialog dialog = open<ReinForceDialog>(run);
			Assert.Equal("3x", dialog.casualtyContent.Find("11/Count").GetComponent<Text>().text);
			click(run, dialog, "ReinforceArmiesButton");
			// Reinforcing all armies queues the 3 casualties of unit 11 at once; two frames later
			// the answer has emptied the open dialog's casualty list.
			Assert.Equal(3, sent(run, "update_reinforcement").GetSFSArray("queue").Size());
			run.frames(2);
			Assert.Equal(0, dialog.casualtyContent.childCount);
		}
	}

	/// <summary>
	/// Supporters are army type 2 in the queues and casualties as everywhere (the queue keys had
	/// them at 3, where the skirmishers are).
	/// </summary>
	[Fact]
	public void reinforcingAllSupportersPricesTheCasualtiesNotQueuedAndPaysTheMissingGoldInDiamonds() {
		using (GameRun run = prepare()) {
			// One supporter entry for unit 21 is queued against 3 supporter casualties, with
			// casualties in the other armies too.
			run.answer("get_reinforcement", "{ \"current\": 1765670400000, \"inf\": [], \"sup\": [\"{\\\"uti\\\":21,\\\"uftl\\\":1765670440000}\"], \"ski\": [], \"cav\": [],"
				+ " \"inf_ca\": { \"11\": 2 }, \"sup_ca\": { \"21\": 3 }, \"ski_ca\": { \"31\": 1 }, \"cav_ca\": {} }");
			run.login();
			run.server.SetUserVariable("g", 100);
			menu(run, 152, "TroopButton");
			click(run, open<TroopDialog>(run), "ParentPanel/ReinforceButton");
			ReinForceDialog dialog = open<ReinForceDialog>(run);
			// The total covers only the supporter casualties not yet queued (3 less 1), while the
			// all-armies button shows 280 for every army's.
			Assert.Equal("140", dialog.text_TotalGold.text);
			Assert.Equal("280", dialog.transform.Find("ReinforceArmiesButton/Gold").GetComponent<Text>().text);

			click(run, dialog, "ReinforceAllButton");
			SpendDiamondDialog spend = open<SpendDiamondDialog>(run);
			// With 100 gold against 140, the missing 140 - 100 = 40 is offered for diamonds.
			// Paying sends army type 2 with the two queued entries, all 100 gold and 1 diamond.
			Assert.Equal("40", spend.resourceMissing.text);
			click(run, spend, "UpgradeButton");
			ISFSObject update = sent(run, "update_reinforcement");
			Assert.Equal(2, update.GetInt("army_type"));
			Assert.Equal(2, update.GetSFSArray("queue").Size());
			Assert.Equal(-100, update.GetInt("gold"));
			Assert.Equal(-1, update.GetInt("diamond"));
		}
	}
}
