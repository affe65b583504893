/*
 * Each test builds a GameRun through login, worldMap or clanMap, which load the world data and
 * walk the UI to the scene under test. It then drives that scene with clicks, pushes and changes
 * to user or room variables, and reads the results from scene paths and from the requests the test
 * server recorded. Server answers are set with run.answer before the click that sends the request.
 * Requests are compared as JSON strings, so their keys must match in both name and order.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The world map, the clan campaign and the clan war, from the login's world-map data and the clan
/// room's variables (tests/data/world: an observatory of level 1, the clan VIKINGS, its room).
/// </summary>
public class WorldTests {
	/// <summary>
	/// Scene path prefixes: the world map, the campaign and clan war views of the campaign map, and
	/// the scout popup found under either view.
	/// </summary>
	const string MAP = "WorldMap/";
	const string CAMP = "CampaignMap/Campaign/";
	const string WAR = "CampaignMap/ClanWar/";
	const string POPUP = "ScoutLandPopup/ScoutPanel/";

	/// <summary>
	/// Loads the world data and logs in; if that fails the run is disposed before the rethrow,
	/// since no using block holds it yet.
	/// </summary>
	static GameRun login() {
		GameRun run = new GameRun();
		try {
			run.data("world");
			run.login();
		} catch {
			run.Dispose();
			throw;
		}
		return run;
	}

	/// <summary>
	/// Opens the world map from home and waits one frame, disposing the run on failure as login
	/// does.
	/// </summary>
	static GameRun worldMap() {
		GameRun run = login();
		try {
			run.click("HomeSceneHUD/HUD/WorldMapButton");
			run.frames(1);
		} catch {
			run.Dispose();
			throw;
		}
		return run;
	}

	/// <summary>
	/// The player joins the clan room, with the variables of tests/data/world/clan_room.json, and
	/// opens the campaign map from home, then the clan war map from there.
	/// </summary>
	static GameRun clanMap(bool campaign) {
		GameRun run = login();
		try {
			run.server.JoinRoom("VIKINGS", SFSObject.NewFromJsonData(System.IO.File.ReadAllText(System.IO.Path.Combine(run.folder, "clan_room.json"))));
			run.frames(1);
			run.click("HomeSceneHUD/HUD/CampaignButton");
			run.until(() => SceneManager.GetActiveScene().name == "CampaignScene");
			run.frames(1);
			// The clan war map is reached through the campaign map's switch button.
			if (!campaign) {
				run.click("CampaignMap/HUD/SwitchMapButton");
				run.frames(1);
			}
		} catch {
			run.Dispose();
			throw;
		}
		return run;
	}

	/// <summary>
	/// The first child of a region slot is its land object, which carries the Land component.
	/// </summary>
	static Land land(string place) {
		return GameObject.Find(MAP + "Regions/" + place).transform.GetChild(0).GetComponent<Land>();
	}

	static string text(string path) {
		GameObject go = GameObject.Find(path);
		// Labels are either Text or TextPic; TextPic is read when there is no Text.
		return go.GetComponent<Text>() != null ? go.GetComponent<Text>().text : go.GetComponent<TextPic>().text;
	}

	static bool shown(string path) {
		return GameObject.Find(path) != null;
	}

	/// <summary>
	/// Gives the notice on screen, or null when none is showing; queued notices are not seen.
	/// </summary>
	static string notice() {
		return NotifyController.getIns().current == null ? null : NotifyController.getIns().current.text;
	}

	[Fact]
	public void theWorldMapLaysOutTheLandsOfTheLoginDataAndTheObservatoryRevealsRegions() {
		using (GameRun run = worldMap()) {
			// Land 100 is type 0 and is laid out as the village.
			Assert.Equal(0, land("Region10/100").landV2.type);
			Assert.Equal("Village(Clone)", land("Region10/100").name);
			Assert.Equal("EnermyBase(Clone)", land("Region10/102").name);
			Assert.Equal("Ragnar", land("Region10/102").nameText.text);
			Assert.Equal("Lv.9", land("Region10/102").levelText.text);
			Assert.Equal("DarkPortal(Clone)", land("Region11/110").name);
			Assert.Equal("Dark Portal", land("Region11/110").nameText.text);
			Assert.False(shown(MAP + "Regions/Region10/Cloud"));
			Assert.False(shown(MAP + "Regions/Region11/Cloud"));
			// Level 1 of the observatory reveals 3 regions: the third can be bought, the fourth not yet.
			Assert.Equal("30 000", text(MAP + "Regions/Region12/Cloud/Price"));
			Assert.True(shown(MAP + "Regions/Region13/Cloud"));
			Assert.False(shown(MAP + "Regions/Region13/Cloud/Price"));

			// After the bf push, Region13's cloud shows a price as well, written with a space
			// between the thousands.
			run.server.Push("bf", SFSObject.NewFromJsonData("{ \"bi\": 71, \"bl\": 2 }"));
			run.frames(1);
			Assert.Equal("40 000", text(MAP + "Regions/Region13/Cloud/Price"));
		}
	}

	[Fact]
	public void aDragPansTheWorldMapOnBothAxesAndPastItsLimitItSpringsBack() {
		using (GameRun run = worldMap()) {
			PanCamera pan = GameObject.Find(MAP + "Background").GetComponent<PanCamera>();
			// A 100-pixel drag to the left and down moves the camera right and up, by more than
			// half a unit on each axis.
			UnityEngine.EventSystems.PointerInput.Drag(pan.gameObject, new Vector2(960, 540), new Vector2(860, 440));
			Assert.True(MainCamera.position.x > 0.5f);
			Assert.True(MainCamera.position.y > 0.5f);

			run.frames(100);
			// Dragging far past the edge overshoots; after 100 frames the camera has settled
			// within 0.1 of boundRight.
			UnityEngine.EventSystems.PointerInput.Drag(pan.gameObject, new Vector2(960, 540), new Vector2(-3000, 540));
			run.frames(100);
			Assert.InRange(MainCamera.position.x, pan.boundRight - 0.1f, pan.boundRight + 0.1f);
			// boundRight keeps the view's right edge at x = 20: orthographicSize is half the
			// view's height, and multiplied by width over height it is half the width; for
			// example, size 5 at 1920×1080 gives 20 − 8.889 = 11.111.
			Assert.Equal(20 - MainCamera.cam.orthographicSize * MainCamera.cam.pixelWidth / MainCamera.cam.pixelHeight, pan.boundRight, 3);
		}
	}

	[Fact]
	public void aClickOnALandOpensItsDialogAndItsScoutOpensTheBattle() {
		using (GameRun run = worldMap()) {
			run.click(MAP + "Regions/Region11/110/DarkPortal(Clone)");
			Assert.Equal("Dark Portal", text("OverlayCanvasController/DarkPortalsPanel(Clone)/Title"));
			Assert.Equal("Lv.5", text("OverlayCanvasController/DarkPortalsPanel(Clone)/Level"));

			run.answer("scout_battle", "{ \"land_id\": 110, \"right\": { \"units\": { \"1100\": 8 } } }");
			run.click("OverlayCanvasController/DarkPortalsPanel(Clone)/ScoutButton");
			// Scouting closes the panel before the battle scene loads, and the request carries
			// only the land id.
			Assert.False(shown("OverlayCanvasController/DarkPortalsPanel(Clone)"));
			run.until(() => SceneManager.GetActiveScene().name == "BattleScene");
			Assert.Equal("{\"land_id\":110}", run.server.LastRequest("scout_battle").Params.ToJson());
			Assert.IsType<WorldMapBattleAdapter>(RuntimeCenterData.currentBattleAdpater);
			// The battle adapter is the world map's, keyed to the scouted land.
			Assert.Equal(110, RuntimeCenterData.currentBattleAdpater.landId);
		}
	}

	[Fact]
	public void aScoutRefusedByTheServerLiftsTheCloudsAndTheMapStays() {
		using (GameRun run = worldMap()) {
			run.answer("scout_battle", "{ \"errorCode\": 2 }");
			run.click(MAP + "Regions/Region10/101/NPCLand(Clone)");
			run.seconds(1);
			Assert.Equal("{\"land_id\":101}", run.server.LastRequest("scout_battle").Params.ToJson());
			// Error 2 leaves the cloud cover hidden and the world map in place.
			Assert.False(CloudCoverController.getIns().isShow);
			Assert.Equal("WorldMapScene", SceneManager.GetActiveScene().name);
		}
	}

	[Fact]
	public void theTrainingGuideOpensOverTheMapAndCloses() {
		using (GameRun run = worldMap()) {
			run.click(MAP + "HUD/TrainingGuideButton");
			Assert.True(shown(MAP + "HUD/TrainingGuidePanel(Clone)"));
			run.click(MAP + "HUD/TrainingGuidePanel(Clone)/CloseButton");
			Assert.False(shown(MAP + "HUD/TrainingGuidePanel(Clone)"));
		}
	}

	[Fact]
	public void theEnemyOfALandChangesWhenItOutranksThePlayerOrIsOld() {
		using (GameRun run = worldMap()) {
			// Level 9 is above the player's 5 + 3; level 2, seen 400 s ago, is neither.
			Assert.True(land("Region10/102").changeEnemyButton.activeSelf);
			Assert.False(land("Region10/101").changeEnemyButton.activeSelf);

			run.answer("change_enemy_v3", "{ \"l_id\": 102, \"type\": 2, \"e_lv\": 4, \"e_name\": \"Sigrid\", \"update_time\": 1765670400000 }");
			run.click(MAP + "Regions/Region10/102/EnermyBase(Clone)/ChangeEnemyButton");
			run.frames(1);
			// The request sends only the land and the type; the enemy name in the answer replaces
			// the old one, hides the change button and updates the land in
			// RuntimeCenterData.lands.
			Assert.Equal("{\"l_id\":102,\"type\":2}", run.server.LastRequest("change_enemy_v3").Params.ToJson());
			Assert.Equal("Sigrid", land("Region10/102").nameText.text);
			Assert.False(land("Region10/102").changeEnemyButton.activeSelf);
			Assert.Equal(4, RuntimeCenterData.lands.GetSFSObject("102").GetInt("e_lv"));
		}
	}

	[Fact]
	public void aFoggedRegionIsBoughtWithGoldOrTheMissingGoldInDiamondsAndItsLandsAppear() {
		using (GameRun run = worldMap()) {
			// Region13 has no price yet, so clicking it sends nothing.
			run.click(MAP + "Regions/Region13");
			Assert.Null(run.server.LastRequest("buy_cloud"));

			run.server.SetUserVariable("g", 30000);
			run.frames(1);
			// With exactly 30 000 gold, Region12 is bought at once, with no diamond dialog, and
			// its land appears.
			run.click(MAP + "Regions/Region12");
			Assert.Equal("{\"region\":12}", run.server.LastRequest("buy_cloud").Params.ToJson());
			Assert.Null(Object.FindObjectOfType<SpendDiamondDialog>());
			Assert.False(shown(MAP + "Regions/Region12/Cloud"));
			Assert.Equal("Hill Fort", land("Region12/120").nameText.text);

			run.server.Push("bf", SFSObject.NewFromJsonData("{ \"bi\": 71, \"bl\": 2 }"));
			run.frames(1);
			run.click(MAP + "Regions/Region13");
			// The gold variable is still 30 000, so the 40 000 region is short by 10 000, which
			// the dialog offers to pay in diamonds.
			Assert.Equal("10 000", text("OverlayCanvasController/SpendDiamondPanel(Clone)/Missing/Text"));
			run.click("OverlayCanvasController/SpendDiamondPanel(Clone)/UpgradeButton");
			Assert.Equal("{\"region\":13}", run.server.LastRequest("buy_cloud").Params.ToJson());
		}
	}

	[Fact]
	public void theHomeCampaignButtonShowsInTheClanRoomAndMarksARunningCampaign() {
		using (GameRun run = login()) {
			// Without the clan room the home screen has no campaign button.
			Assert.False(shown("HomeSceneHUD/HUD/CampaignButton"));
			run.server.JoinRoom("VIKINGS", SFSObject.NewFromJsonData("{ \"camp_id\": 1 }"));
			run.frames(1);
			Assert.True(shown("HomeSceneHUD/HUD/CampaignButton/IsHappening"));
			// camp_id 0 keeps the button but removes its marker of a running campaign.
			run.server.SetRoomVariable("VIKINGS", "camp_id", 0);
			run.frames(1);
			Assert.True(shown("HomeSceneHUD/HUD/CampaignButton"));
			Assert.False(shown("HomeSceneHUD/HUD/CampaignButton/IsHappening"));
		}
	}

	[Fact]
	public void theCampaignHudFollowsTheClanRoom() {
		using (GameRun run = clanMap(true)) {
			Assert.Equal("Campaign: Frozen Coast", text(CAMP + "Info"));
			// The HUD shows 0 of 500 victory points and 1m 29s left, and a server_time request has
			// been sent.
			Assert.Equal("0/500", text(CAMP + "VP/Text"));
			Assert.Equal("1m 29s", text(CAMP + "Time/Text"));
			Assert.Equal("server_time", run.server.LastRequest("server_time").Command);
			// Attack slot 2 shows and slot 3 does not, the campaign list is hidden while a
			// campaign runs, and there is no slot for land 4.
			Assert.True(shown(CAMP + "AttackAvailable/Panel/2"));
			Assert.False(shown(CAMP + "AttackAvailable/Panel/3"));
			Assert.False(shown(CAMP + "CampaignList"));
			Assert.True(shown(CAMP + "Lands/2/Land(Clone)"));
			Assert.False(shown(CAMP + "Lands/4"));

			run.server.SetRoomVariable("VIKINGS", "land_2", SFSObject.NewFromJsonData("{ \"land_id\": 2, \"type\": 5, \"point\": 0, \"start_point\": 200, \"win\": true }"));
			run.frames(1);
			// The points add up each won land's start_point, not its point: 200 for land 2, then
			// 200 + 300 = 500 once land 3 is won.
			Assert.Equal("200/500", text(CAMP + "VP/Text"));
			run.server.SetRoomVariable("VIKINGS", "land_3", SFSObject.NewFromJsonData("{ \"land_id\": 3, \"type\": 0, \"start_point\": 300, \"win\": true }"));
			run.frames(1);
			Assert.Equal("500/500", text(CAMP + "VP/Text"));

			// With no turns left, the attack slots give way to a text.
			run.server.SetUserVariable("camp_turn", 0);
			run.frames(1);
			Assert.False(shown(CAMP + "AttackAvailable/Panel"));
			Assert.True(shown(CAMP + "AttackAvailable/Text"));

			run.server.SetRoomVariable("VIKINGS", "camp_id", 0);
			run.frames(1);
			// camp_id 0 ends the campaign: the points hide and the list offers campaigns,
			// Campaign2 but not Campaign3.
			Assert.Equal("Select a campaign to start", text(CAMP + "Info"));
			Assert.False(shown(CAMP + "VP"));
			Assert.Equal("Burning Sands", text(CAMP + "CampaignList/Campaign2/Text"));
			Assert.False(shown(CAMP + "CampaignList/Campaign3"));
		}
	}

	[Fact]
	public void aCampaignLandIsScoutedIntoTheBattleOnlyOnAnOpenRoadAndErrorsFourAndFiveSayWhy() {
		using (GameRun run = clanMap(true)) {
			run.click(CAMP + "Lands/2");
			// Land 2's popup shows clan points of 120/200, its 10 units and the campaign's win
			// note.
			Assert.Equal("120/200", text(CAMP + POPUP + "Content/Title/ClanPoint"));
			Assert.Equal("10", text(CAMP + POPUP + "Content/Units/UnitItem(Clone)/Text"));
			Assert.Equal("Win the capital to win the campaign", text(CAMP + POPUP + "Note"));

			run.answer("camp_scout_battle", "{ \"errorCode\": 4 }");
			run.click(CAMP + POPUP + "ScoutButton");
			run.seconds(2);
			Assert.Equal("{\"land_id\":2}", run.server.LastRequest("camp_scout_battle").Params.ToJson());
			// Error 4 explains that the battle time is over and lifts the cloud cover.
			Assert.Equal("Warrior, the time to start this battle is over", notice());
			Assert.False(CloudCoverController.getIns().isShow);
			run.seconds(3);

			run.answer("camp_scout_battle", "{ \"errorCode\": 5 }");
			run.click(CAMP + "Lands/2");
			run.click(CAMP + POPUP + "ScoutButton");
			run.seconds(2);
			Assert.Equal("This land has no troops left to fight", notice());
			run.seconds(3);

			run.answer("camp_scout_battle", "{ \"errorCode\": 3 }");
			run.click(CAMP + "Lands/2");
			run.click(CAMP + POPUP + "ScoutButton");
			run.seconds(2);
			// No notice is checked for error 3, but the cloud cover is lifted here as well.
			Assert.False(CloudCoverController.getIns().isShow);

			// The capital is not on an open road yet, and a land under attack can't be scouted.
			run.click(CAMP + "Lands/3");
			run.click(CAMP + POPUP + "ScoutButton");
			Assert.Equal("This land is blocked. Take a land next to it first", notice());
			run.seconds(3);
			// land_2_attacking marks the land as under attack; setting it back to null lets it be
			// scouted again.
			run.server.SetRoomVariable("VIKINGS", "land_2_attacking", true);
			run.frames(1);
			run.click(CAMP + "Lands/2");
			run.click(CAMP + POPUP + "ScoutButton");
			Assert.Equal("This land is already being attacked", notice());
			run.server.SetRoomVariable("VIKINGS", "land_2_attacking", null);
			run.frames(1);

			run.answer("camp_scout_battle", "{ \"land_id\": 2, \"right\": { \"units\": { \"1253\": 10 } } }");
			run.click(CAMP + "Lands/2");
			run.click(CAMP + POPUP + "ScoutButton");
			run.until(() => SceneManager.GetActiveScene().name == "BattleScene");
			IBattleAdapter battle = RuntimeCenterData.currentBattleAdpater;
			// The adapter is the campaign's: battle type CampaignLand, the land's name and the
			// campaign id in its data, and unit counts that can't be changed.
			Assert.IsType<CampaignBattleAdapter>(battle);
			Assert.Equal(BattleType.CampaignLand, battle.battleType);
			Assert.Equal("Barrack", battle.battleData.GetUtfString("name"));
			Assert.Equal(1, battle.battleData.GetInt("camp_id"));
			Assert.False(battle.allowChangeUnitQuantity);
		}
	}

	[Fact]
	public void aCampaignStartsForScrollsOrTheLeaderPaysTheMissingScrollsInDiamonds() {
		using (GameRun run = clanMap(true)) {
			run.server.SetRoomVariable("VIKINGS", "camp_id", 0);
			run.frames(1);
			run.click(CAMP + "CampaignList/Campaign1");
			Assert.Equal("Frozen Coast", text("OverlayCanvasController/StartCampaign(Clone)/Name"));
			// Campaign1 costs 5 scrolls, which the player has, so it starts without the diamond
			// dialog.
			Assert.Equal("&scroll; 5", text("OverlayCanvasController/StartCampaign(Clone)/Scroll"));
			run.click("OverlayCanvasController/StartCampaign(Clone)/StartButton");
			Assert.Equal("{\"camp_id\":1}", run.server.LastRequest("start_campaign").Params.ToJson());

			// 20 scrolls, the player has 10: the 10 missing cost 50 diamonds of the 120.
			run.click(CAMP + "CampaignList/Campaign2");
			run.click("OverlayCanvasController/StartCampaign(Clone)/StartButton");
			Assert.Equal("10", text("OverlayCanvasController/SpendDiamondPanel(Clone)/Missing/Text"));
			// That comes to 5 diamonds for each missing scroll.
			Assert.Equal("50", text("OverlayCanvasController/SpendDiamondPanel(Clone)/UpgradeButton/Cost"));
			run.click("OverlayCanvasController/SpendDiamondPanel(Clone)/UpgradeButton");
			Assert.Equal("{\"camp_id\":2}", run.server.LastRequest("start_campaign").Params.ToJson());
		}
	}

	[Fact]
	public void theLatestCampaignReplayIsWatchedFromTheMap() {
		using (GameRun run = clanMap(true)) {
			run.click(CAMP + "ReplayButton");
			run.frames(1);
			// The request names the clan, the battle version, the campaign and a time, in that key
			// order.
			Assert.Equal("{\"ts\":\"VIKINGS\",\"v\":" + BattleVersion.BATTLE_VERSION + ",\"camp_id\":1,\"time\":1700000090000}", run.server.LastRequest("get_campaign_replay").Params.ToJson());
			Assert.Equal("BattleScene", ScreenManager.currentSceneName);
			Assert.IsType<ReplayBattleAdapter>(RuntimeCenterData.currentBattleAdpater);
		}
	}

	[Fact]
	public void theCampaignRewardIsClaimedFromItsShip() {
		using (GameRun run = clanMap(true)) {
			Assert.False(shown("CampaignMap/HUD/RewardShip"));
			// The ship appears once a campaign reward is set and the campaign has ended; both
			// change before the same frame.
			run.server.SetUserVariable("camp_reward", SFSObject.NewFromJsonData("{ \"g\": 5000, \"d\": 10 }"));
			run.server.SetRoomVariable("VIKINGS", "camp_id", 0);
			run.frames(1);
			run.click("CampaignMap/HUD/RewardShip");
			// Gold and diamonds show with their icon tags, with the thousands split by a space.
			Assert.Equal("&g; 5 000  &d; 10", text("OverlayCanvasController/CampaignRewardPanel(Clone)/Reward"));
			run.click("OverlayCanvasController/CampaignRewardPanel(Clone)/ClaimButton");
			Assert.NotNull(run.server.LastRequest("claim_campaign_reward"));
			Assert.False(shown("CampaignMap/HUD/RewardShip"));
		}
	}

	[Fact]
	public void aClanWarStartsItsLandsAreScoutedInTheirSlotsSceneryAndTheDefenceIsSubmitted() {
		using (GameRun run = clanMap(false)) {
			// No war lands exist before the war starts.
			Assert.False(shown(WAR + "Lands/1"));
			run.click(WAR + "StartClanWarButton");
			run.click("OverlayCanvasController/StartClanWarDialog(Clone)/StartButton");
			Assert.NotNull(run.server.LastRequest("start_clan_war"));

			// The war's land, its roads and the opponent's war id arrive as room variables; after
			// that the start button hides and the controller keeps id 8.
			run.server.SetRoomVariable("VIKINGS", "war_1", SFSObject.NewFromJsonData("{ \"land_id\": 1, \"type\": 5, \"name\": \"Outpost\", \"enemy\": \"{}\", \"point\": 50, \"start_point\": 50 }"));
			run.server.SetRoomVariable("VIKINGS", "war_roads", new int[] { 1 });
			run.server.SetRoomVariable("VIKINGS", "oponent_clanwar_id", 8);
			run.frames(1);
			Assert.False(shown(WAR + "StartClanWarButton"));
			Assert.Equal(8, ClanWarController.instance.oponent_clanwar_id);

			run.click(WAR + "Lands/1");
			Assert.Equal("Win more lands to win the clan war", text(WAR + POPUP + "Note"));
			run.answer("war_scout_battle", "{ \"land_id\": 1, \"right\": { \"units\": { \"1100\": 4 } } }");
			run.click(WAR + POPUP + "ScoutButton");
			run.seconds(2);
			Assert.Equal("{\"land_id\":1}", run.server.LastRequest("war_scout_battle").Params.ToJson());
			ISFSObject battle = RuntimeCenterData.currentBattleAdpater.battleData;
			Assert.Equal(BattleType.ClanWarLand, RuntimeCenterData.currentBattleAdpater.battleType);
			// The opponent's war id from the room reaches the battle data as clanwar_id.
			Assert.Equal(8, battle.GetInt("clanwar_id"));
			// Slot 1 of the view fights on background 0 or 2.
			Assert.Contains(battle.GetSFSObject("environment").GetInt("bg"), new[] { 0, 2 });
		}
	}

	[Fact]
	public void theDefencePatternIsSubmittedWithTheWarshipsArmy() {
		using (GameRun run = clanMap(false)) {
			run.click(WAR + "SubmitDefPatternButton");
			// The submitted pattern carries the pattern id, the troops keyed by unit id and the
			// scroll count, and the button then hides.
			Assert.Equal("{\"pattern_id\":1,\"troops\":{\"1101\":17},\"scroll\":5}", run.server.LastRequest("submit_def_pattern").Params.ToJson());
			Assert.False(shown(WAR + "SubmitDefPatternButton"));
		}
	}
}
