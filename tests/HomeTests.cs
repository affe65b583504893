using System;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeTests {
	// The login time (login.json "gmt"): the server time of a run until a keep-alive answers.
	const long T = 1765670400000;
	const string OVERLAY = "OverlayCanvasController/";
	const string MENU = OVERLAY + "BuildingMenu/";
	const string UPGRADE = OVERLAY + "BuildingUpgradePanel(Clone)/";
	const string INSTANT = OVERLAY + "InstantUpgradePanel(Clone)/";

	/// <summary>Logs in to HomeScene with the home data, after setup has given its answers.</summary>
	static GameRun home(Action<GameRun> setup = null) {
		GameRun run = new GameRun();
		run.data("home");
		if (setup != null) {
			setup(run);
		}
		run.login();
		return run;
	}

	/// <summary>The home buildings answer with these buildings ("id:level") and queue.</summary>
	static void buildings(GameRun run, string queue, params string[] idLevels) {
		string b = string.Join(", ", idLevels.Select(s => {
			string[] p = s.Split(':');
			return "\"" + p[0] + "\": { \"bi\": " + p[0] + ", \"bl\": " + p[1] + ", \"bs\": 0, \"bc\": " + (T - 3600000) + " }";
		}));
		run.answer("bg", "{ \"buildings\": { " + b + " }, \"queues\": " + queue + ", \"uses\": { \"herosuse\": {}, \"defbuse\": [61] }, \"gate_tower\": {} }");
	}

	static HomeSceneController scene {
		get { return HomeSceneController.instance; }
	}

	static Text text(string path) {
		GameObject go = GameObject.Find(path);
		// The message names the path, so a missing object fails here instead of as a
		// NullReferenceException.
		Assert.True(go != null, "no active object at " + path);
		return go.GetComponent<Text>();
	}

	/// <summary>
	/// This returns only the active buttons, in child order, which the ordered asserts depend on.
	/// </summary>
	static string[] menuButtons() {
		Transform menu = GameObject.Find(OVERLAY + "BuildingMenu").transform;
		return Enumerable.Range(0, menu.childCount).Select(i => menu.GetChild(i).gameObject).Where(g => g.activeSelf).Select(g => g.name).ToArray();
	}

	/// <summary>
	/// A message may be showing or still waiting behind another, so both places are checked.
	/// </summary>
	static bool toasted(string message) {
		NotifyController n = NotifyController.getIns();
		return (n.current != null && n.current.text == message) || n.messages.Any(m => m.text == message);
	}

	/// <summary>
	/// The command must have been sent, or LastRequest gives null and this throws.
	/// </summary>
	static int sent(GameRun run, string cmd) {
		return run.server.LastRequest(cmd).Params.GetInt("bi");
	}

	static void openUpgrade(GameRun run, int id) {
		run.click("HomeSceneHUD/Buildings/" + id);
		run.click(MENU + "UpgradeButton");
	}

	[Fact]
	public void theBaseIsSpawnedFromTheBuildingsAnswerWithItsCounters() {
		using (GameRun run = home()) {
			// Assert.Equal compares in order, so the ids are sorted first.
			Assert.Equal(new[] { 11, 21, 31, 41, 61, 71, 81, 91, 121 }, scene.listBuildingV2.Select(b => b.id).OrderBy(i => i));
			Assert.IsType<CastleV2>(scene.getById(11));
			Assert.Equal(3, scene.getById(11).level);
			Assert.NotNull(GameObject.Find("HomeSceneHUD/Buildings/11").GetComponent<Castle>());
			Assert.IsType<TowerV2>(scene.getById(61));
			Assert.Same(scene.getById(81), scene.academy);
			// The gold counter shows amount/capacity with spaces grouping thousands.
			Assert.Equal("5 000/20 000", text("HomeSceneHUD/HUD/GoldPanel/Text").text);
			Assert.Equal("120", text("HomeSceneHUD/HUD/DiamondPanel/Text").text);
		}
	}

	[Fact]
	public void aTapSelectsABuildingWithItsMenuAndTheBackgroundClearsIt() {
		using (GameRun run = home()) {
			run.click("HomeSceneHUD/Buildings/11");
			Assert.Same(scene.getById(11), scene.selectedGameObject.buildingV2);
			Assert.Equal("Castle", text("HomeSceneHUD/HUD/SelectedBuildingName/Content/Name").text);
			Assert.Equal("Lv. 3", text("HomeSceneHUD/HUD/SelectedBuildingName/Content/Level").text);
			// The castle offers info but no collect, while the wheat field below offers collect
			// but no info.
			Assert.Equal(new[] { "InfoButton", "UpgradeButton" }, menuButtons());

			run.click("HomeSceneHUD/Buildings/41");
			Assert.Equal(new[] { "UpgradeButton", "CollectButton" }, menuButtons());

			run.click("HomeSceneHUD/Background");
			Assert.Null(scene.selectedGameObject);
			Assert.Null(GameObject.Find("HomeSceneHUD/HUD/SelectedBuildingName/Content"));
			Assert.Null(GameObject.Find(OVERLAY + "BuildingMenu"));
		}
	}

	[Fact]
	public void collectingSendsTheRequestAndTheAnswerStoresItAndFliesTheGoldToItsCounter() {
		using (GameRun run = home()) {
			run.click("HomeSceneHUD/Buildings/21");
			run.click(MENU + "CollectButton");
			Assert.Equal(21, sent(run, "bgc"));
			// No keep-alive has answered yet, so the stored collect time is the login time T.
			Assert.Equal(T, RuntimeCenterData.myBuildingData.GetSFSObject("21").GetLong("bc"));
			Assert.Equal(0, RuntimeCenterData.myBuildingData.GetSFSObject("21").GetInt("bs"));
			FlyableGold[] gold = UnityEngine.Object.FindObjectsOfType<FlyableGold>();
			Assert.Equal(10, gold.Length);
			Assert.Same(OverlayCanvasController.getIns().transform, gold[0].transform.parent);
			// The flying gold is gone within two seconds.
			run.seconds(2);
			Assert.Empty(UnityEngine.Object.FindObjectsOfType<FlyableGold>());

			// With the food at its quota, nothing is asked and the player is told.
			run.server.SetUserVariable("f", 20000);
			run.click("HomeSceneHUD/Buildings/41");
			run.click(MENU + "CollectButton");
			Assert.Null(run.server.LastRequest("bfc"));
			Assert.True(toasted("Food storage is full"));
		}
	}

	[Fact]
	public void theCastleInfoShowsItsLevelAndCapacities() {
		using (GameRun run = home()) {
			run.click("HomeSceneHUD/Buildings/11");
			run.click(MENU + "InfoButton");
			string dialog = OVERLAY + "BuildingInfoPanel(Clone)/";
			Assert.Equal("Castle Level 3", text(dialog + "Title").text);
			Assert.Equal("Gold capacity", text(dialog + "Lines/Line0/Left").text);
			Assert.Equal("30 000", text(dialog + "Lines/Line0/Right").text);
			Assert.Equal("30 000", text(dialog + "Lines/Line1/Right").text);
			Assert.Null(GameObject.Find(dialog + "Lines/Line2"));
			run.click(dialog + "CloseButton");
			Assert.Null(GameObject.Find(dialog));
		}
	}

	[Fact]
	public void anUpgradeWithEnoughGoldIsSentAndItsTimerRuns() {
		using (GameRun run = home()) {
			openUpgrade(run, 21);
			Assert.Equal("Upgrade Market Stall To Level 3", text(UPGRADE + "Title").text);
			// Market Stall from level 2 to 3 costs 4500 gold and 30 minutes, which is 1800
			// seconds.
			Assert.Equal("4500", text(UPGRADE + "BottomUpgrade/UpgradeButton/Cost").text);
			Assert.Equal("30m", text(UPGRADE + "BottomUpgrade/Time").text);
			Assert.Equal("+360", text(UPGRADE + "Right/Row0/PanelValue/Extent").text);

			run.click(UPGRADE + "BottomUpgrade/UpgradeButton");
			Assert.Equal(21, sent(run, "bu"));
			run.frames(1);
			BuildingV2 mine = scene.getById(21);
			Assert.Equal(BuildingState.UpgradingBuilding, mine.buildingState);
			// The ranges allow for the frames that pass between the timer starting and the read.
			Assert.InRange(mine.remainTime, 1795, 1800);
			run.seconds(10);
			Assert.InRange(mine.remainTime, 1785, 1790);
			// The sending flag is cleared once the answer has arrived.
			Assert.False(scene.isSendingCommand2Server());

			run.click("HomeSceneHUD/Buildings/21");
			Assert.Equal(new[] { "BoostButton", "CancelButton", "CollectButton" }, menuButtons());
		}
	}

	[Fact]
	public void whileABuildingRequestIsPendingAnotherUpgradeWaits() {
		// Setting bu to null keeps the first upgrade pending, so the second is refused with a
		// notice and never sent.
		using (GameRun run = home(r => r.answer("bu", null))) {
			openUpgrade(run, 21);
			run.click(UPGRADE + "BottomUpgrade/UpgradeButton");
			Assert.True(scene.isSendingCommand2Server());
			openUpgrade(run, 31);
			run.click(UPGRADE + "BottomUpgrade/UpgradeButton");
			Assert.Single(run.server.RequestsOf("bu"));
			Assert.True(toasted("Hold on some seconds while processing the building completion"));
		}
	}

	[Fact]
	public void theWheatFieldAndWarshipDialogsShowTheirOwnRows() {
		using (GameRun run = home(r => buildings(r, "{}", "11:3", "41:2", "601:1", "81:0", "91:0"))) {
			openUpgrade(run, 41);
			Assert.Equal("Upgrade WheatField To Level 3", text(UPGRADE + "Title").text);
			Assert.Equal(new[] { "Food per hour", "720", "+360" }, new[] { text(UPGRADE + "Right/Row0/Name").text,
				text(UPGRADE + "Right/Row0/PanelValue/Value").text, text(UPGRADE + "Right/Row0/PanelValue/Extent").text });
			Assert.Equal("Food capacity", text(UPGRADE + "Right/Row1/Name").text);
			string wheat = UPGRADE + "BuildingImage/UI_Wheatfield(Clone)/WheatList/";
			// The wheat image fills slot 3 and leaves slot 4 empty.
			Assert.NotNull(GameObject.Find(wheat + "3/Wheat"));
			Assert.Null(GameObject.Find(wheat + "4/Wheat"));
			run.click(UPGRADE + "CloseButton");

			run.click("HomeSceneHUD/Buildings/601");
			Assert.Equal(new[] { "UpgradeButton", "TroopButton", "HeroButton" }, menuButtons());
			run.click(MENU + "UpgradeButton");
			Assert.Equal("Upgrade Vanguard Warship To Level 2", text(UPGRADE + "Title").text);
			Assert.Equal("Troop capacity", text(UPGRADE + "Right/Row0/Name").text);
			Assert.Equal("20", text(UPGRADE + "Right/Row0/PanelValue/Value").text);
			Assert.Equal("+10", text(UPGRADE + "Right/Row0/PanelValue/Extent").text);
			Assert.Equal("2000", text(UPGRADE + "BottomUpgrade/UpgradeButton/Cost").text);
		}
	}

	[Fact]
	public void withTheBuildersBusyTheSoonestUpgradeIsOfferedABoost() {
		// Both builders are busy: 21 ends at T+10m and 31 at T+20m. The boost is offered for 21
		// because it ends first, for 7 diamonds.
		using (GameRun run = home(r => buildings(r, "{ \"bi\": 21, \"bl\": 3, \"ft\": " + (T + 600000) + ", \"bi2\": 31, \"bl2\": 3, \"ft2\": " + (T + 1200000) + " }",
				"11:3", "21:2", "31:2", "41:2", "81:0"))) {
			Assert.True(scene.isBuildersAreBusy());
			openUpgrade(run, 41);
			run.click(UPGRADE + "BottomUpgrade/UpgradeButton");
			Assert.Null(run.server.LastRequest("bu"));
			Assert.Equal("Builders Are Busy", text(INSTANT + "Title").text);
			Assert.Equal("Finish upgrading Market Stall now to free its builder?", text(INSTANT + "Note").text);
			Assert.Equal("7", text(INSTANT + "OkButton/Cost").text);
			run.click(INSTANT + "OkButton");
			Assert.Equal(21, sent(run, "bb"));
		}
	}

	[Fact]
	public void withTheGoldShortTheSpendDiamondDialogBuysTheRest() {
		using (GameRun run = home()) {
			openUpgrade(run, 11);
			// The castle costs 8000 gold, which is shown in red against 5000 gold. The missing
			// 3000 cost 15 diamonds.
			Assert.Equal("<color=red>8000</color>", text(UPGRADE + "BottomUpgrade/UpgradeButton/Cost").text);
			run.click(UPGRADE + "BottomUpgrade/UpgradeButton");
			Assert.Null(run.server.LastRequest("bu"));
			string dialog = OVERLAY + "SpendDiamondPanel(Clone)/";
			Assert.Equal("3 000", text(dialog + "Missing/Text").text);
			Assert.Equal("15", text(dialog + "UpgradeButton/Cost").text);
			run.click(dialog + "UpgradeButton");
			Assert.Equal(11, sent(run, "bu"));
		}
	}

	[Fact]
	public void anInstantFinishWantsEnoughDiamondsThenLevelsTheBuildingUp() {
		using (GameRun run = home()) {
			// 5 diamonds are under the 32 needed, so the get-more-diamond panel opens instead of
			// the confirmation.
			run.server.SetUserVariable("d", 5);
			openUpgrade(run, 21);
			Assert.Equal("32", text(UPGRADE + "BottomUpgrade/InstantButton/Cost").text);
			run.click(UPGRADE + "BottomUpgrade/InstantButton");
			Transform overlay = OverlayCanvasController.getIns().transform;
			// The panel is matched by part of its name because the clone suffix is not fixed.
			Assert.Contains(Enumerable.Range(0, overlay.childCount), i => overlay.GetChild(i).name.Contains("GetMoreDiamondPanel"));
			Assert.Null(GameObject.Find(INSTANT));

			run.server.SetUserVariable("d", 120);
			openUpgrade(run, 21);
			run.click(UPGRADE + "BottomUpgrade/InstantButton");
			Assert.Equal("Finish upgrading Market Stall to level 3 now?", text(INSTANT + "Note").text);
			run.click(INSTANT + "OkButton");
			Assert.Equal(21, sent(run, "bi"));
			run.frames(2);
			Assert.Equal(3, scene.getById(21).level);
			Assert.NotNull(GameObject.Find("HomeSceneHUD/Buildings/21"));
			Assert.True(toasted("Market Stall upgraded to level 3"));
		}
	}

	[Fact]
	public void theTimersEndSendsTheFinishAndTheAnswerLevelsTheBuildingUp() {
		// The upgrade ends at T+3000 ms, so bf is sent about three seconds in, within the wait of
		// 5.
		using (GameRun run = home(r => buildings(r, "{ \"bi\": 21, \"bl\": 3, \"ft\": " + (T + 3000) + " }", "11:3", "21:2", "81:0"))) {
			Assert.Equal(BuildingState.UpgradingBuilding, scene.getById(21).buildingState);
			Assert.Null(run.server.LastRequest("bf"));
			run.until(() => run.server.LastRequest("bf") != null, 5);
			Assert.Equal(21, sent(run, "bf"));
			run.frames(2);
			Assert.Equal(3, scene.getById(21).level);
			Assert.Equal(BuildingState.Normal, scene.getById(21).buildingState);
			Assert.Equal(3, RuntimeCenterData.myBuildingData.GetSFSObject("21").GetInt("bl"));
			Assert.False(QueueManager.isUpgrading(21));
		}
	}

	[Fact]
	public void aFinishTooSoonForTheServerKeepsTheBuildingInItsUpgrade() {
		using (GameRun run = home(r => {
			buildings(r, "{ \"bi\": 21, \"bl\": 3, \"ft\": " + (T + 3000) + " }", "11:3", "21:2", "81:0");
			// error_code 1 keeps level 2 and the upgrade state, clears the sending flag and shows
			// the notice. No second bf follows in the next two seconds.
			r.answer("bf", "{ \"error_code\": 1, \"bi\": 21 }");
		})) {
			run.until(() => run.server.LastRequest("bf") != null, 5);
			run.frames(2);
			Assert.True(toasted("This building must wait more time to finish, please do not change device time zone!"));
			Assert.Equal(2, scene.getById(21).level);
			Assert.Equal(BuildingState.UpgradingBuilding, scene.getById(21).buildingState);
			Assert.False(scene.isSendingCommand2Server());
			run.seconds(2);
			Assert.Single(run.server.RequestsOf("bf"));
		}
	}

	[Fact]
	public void anHQLevelUpUnlocksTheBuildingsOfItsLevel() {
		using (GameRun run = home(r => {
			// The castle finishes level 4 one second after login, and the answer with level 4
			// unlocks building 131 at level 0.
			buildings(r, "{ \"bi\": 11, \"bl\": 4, \"ft\": " + (T + 1000) + " }", "11:3", "21:2", "81:0");
			r.answer("bf", "{ \"bi\": 11, \"bl\": 4, \"mxp\": 40, \"queues\": {} }");
		})) {
			run.until(() => scene.getById(131) != null, 5);
			Assert.IsType<VaultV2>(scene.getById(131));
			Assert.Equal(0, scene.getById(131).level);
			Assert.NotNull(GameObject.Find("HomeSceneHUD/Buildings/131"));
			Assert.Equal(4, scene.getById(11).level);
			// Building 62 goes into the gate tower data, never into the building data.
			Assert.True(BuildingManager.instance.myGateTowerData.ContainsKey("62"));
			Assert.False(RuntimeCenterData.myBuildingData.ContainsKey("62"));
		}
	}

	[Fact]
	public void aRunningUpgradeCanBeBoostedOrCancelledForItsGold() {
		using (GameRun run = home(r => {
			buildings(r, "{ \"bi\": 21, \"bl\": 3, \"ft\": " + (T + 600000) + ", \"bi2\": 31, \"bl2\": 3, \"ft2\": " + (T + 1200000) + " }",
				"11:3", "21:2", "31:2", "81:0");
			// Cancelling 31 refunds 4500 gold, shown as 10 flying coins, and leaves only 21
			// queued, so one builder is free.
			r.answer("bc", "{ \"bi\": 31, \"mgold\": 4500, \"queues\": { \"bi\": 21, \"bl\": 3, \"ft\": " + (T + 600000) + " } }");
		})) {
			run.click("HomeSceneHUD/Buildings/31");
			run.click(MENU + "CancelButton");
			Assert.Equal(31, sent(run, "bc"));
			Assert.Equal(BuildingState.Normal, scene.getById(31).buildingState);
			Assert.Equal(10, UnityEngine.Object.FindObjectsOfType<FlyableGold>().Length);
			Assert.False(scene.isBuildersAreBusy());

			run.click("HomeSceneHUD/Buildings/21");
			run.click(MENU + "BoostButton");
			Assert.Equal("7", text(INSTANT + "OkButton/Cost").text);
			run.click(INSTANT + "OkButton");
			Assert.Equal(21, sent(run, "bb"));
			run.frames(2);
			Assert.Equal(3, scene.getById(21).level);
		}
	}

	[Fact]
	public void theRecommendationsPutTheAffordableUpgradesFirstAndOpenTheirDialog() {
		// Affordable costs come first without red, and the red ones follow. The Units section is
		// absent.
		using (GameRun run = home(r => buildings(r, "{}", "11:3", "21:2", "31:2", "41:2", "61:1", "81:0", "91:0", "121:1"))) {
			// Only the academy and the forge (level 0 to 1, 500 gold) are within 1000 gold.
			run.server.SetUserVariable("g", 1000);
			run.click("HomeSceneHUD/HUD/RecommendButton");
			Transform list = GameObject.Find(OVERLAY + "RecommendDialog/Content/Buildings").transform;
			Assert.Equal(4, list.childCount);
			string[] costs = Enumerable.Range(0, 4).Select(i => list.GetChild(i).GetComponent<RecommendItem>().textResource.text).ToArray();
			Assert.DoesNotContain("red", costs[0]);
			Assert.DoesNotContain("red", costs[1]);
			Assert.Contains("red", costs[2]);
			Assert.Contains("red", costs[3]);
			Assert.Null(GameObject.Find(OVERLAY + "RecommendDialog/Content/Units"));

			RecommendItem last = list.GetChild(3).GetComponent<RecommendItem>();
			// The last item's button opens its building's upgrade dialog and closes the list.
			last.button.onClick.Invoke();
			run.frames(1);
			Assert.Null(GameObject.Find(OVERLAY + "RecommendDialog"));
			Assert.Matches("^Upgrade [A-Za-z ]+ To Level [2-4]$", text(UPGRADE + "Title").text);
		}
	}

	[Fact]
	public void theShieldCountsDownFromTheServersRemainingTimeAndShowsItsInfo() {
		using (GameRun run = home()) {
			// Exactly one ShieldTimer request is expected, with the shield ending an hour after
			// login.
			ISFSObject asked = run.server.RequestsOf("get_remain_time").Select(r => r.Params).Single(p => p.GetUtfString("request_id") == "ShieldTimer");
			Assert.Equal(T + 3600000, asked.GetLong("end_t"));
			run.seconds(10);
			Assert.Equal("59:50", text("HomeSceneHUD/HUD/ShieldPanel/Timer/Text").text);

			// Tapping the shield panel toggles the popup: open, closed, open.
			run.click("HomeSceneHUD/HUD/ShieldPanel");
			Assert.StartsWith("Shields prevent attacks", text(OVERLAY + "ShieldInfoPopup(Clone)/Content/Text").text);
			Assert.Contains("shorten 1h\n", text(OVERLAY + "ShieldInfoPopup(Clone)/Content/Text").text);
			run.click("HomeSceneHUD/HUD/ShieldPanel");
			Assert.Null(GameObject.Find(OVERLAY + "ShieldInfoPopup(Clone)"));
			run.click("HomeSceneHUD/HUD/ShieldPanel");
			Assert.NotNull(GameObject.Find(OVERLAY + "ShieldInfoPopup(Clone)"));
		}
	}

	[Fact]
	public void theHUDsInfoPopupsOpenOnATapAndClose() {
		using (GameRun run = home()) {
			Assert.Equal("3", text("HomeSceneHUD/HUD/TicketPanel/Text").text);
			run.click("HomeSceneHUD/HUD/TicketPanel");
			Assert.StartsWith("<size=20><color=\"#0D6687FF\">Ticket</color></size>\n", text(OVERLAY + "TicketInfoPopUp(Clone)/Content/Text").text);
			Assert.Equal("7", text("HomeSceneHUD/HUD/ScrollPanel/Text").text);
			run.click("HomeSceneHUD/HUD/ScrollPanel");
			Assert.StartsWith("<size=20><color=\"#C4B071FF\">Scroll</color></size>\n", text(OVERLAY + "ScrollInfoPopUp(Clone)/Content/Text").text);

			run.click("HomeSceneHUD/HUD/GoldPanel");
			Assert.Equal("Gold capacity: 20 000", text(OVERLAY + "InfoPopUp(Clone)/Content/Text").text);
			// Opening the food popup replaces the gold popup, leaving a single InfoItem.
			run.click("HomeSceneHUD/HUD/FoodPanel");
			Assert.Single(UnityEngine.Object.FindObjectsOfType<InfoItem>());
			// Tapping the popup itself closes it.
			run.click(OVERLAY + "InfoPopUp(Clone)");
			Assert.Empty(UnityEngine.Object.FindObjectsOfType<InfoItem>());
		}
	}
}
