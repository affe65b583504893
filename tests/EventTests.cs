using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Lucky eggs and chests, promotions, the social event, achievements and the thief.</summary>
public class EventTests {
	const string EGGS = "OverlayCanvasController/LuckyEggsDialog/";
	const string CHEST = "OverlayCanvasController/SkullChestPanel(Clone)/";

	[Fact]
	public void aLuckyEggOpensIntoAChestAndTheListsAreFetchedAgain() {
		using (GameRun run = new GameRun()) {
			run.login();
			run.click("HomeSceneHUD/HUD/LuckyEggsButton");
			// The asserts on the eggs, logs and rewards only hold after two frames.
			run.frames(2);
			Assert.Equal(3, GameObject.Find(EGGS + "Eggs").transform.childCount);
			TableViewCell log = GameObject.Find(EGGS + "Logs/Table").GetComponent<TableView>().builtCells[0];
			Assert.StartsWith("Warrior got 50 &d;", ((LuckyEggsLogItem)log).text.text);
			Assert.True(GameObject.Find(EGGS + "Rewards/Table/RewardItem(Clone)/ClaimButton") != null);

			run.click(EGGS + "Eggs/Egg(Clone)");
			Assert.NotNull(run.server.LastRequest("lucky_egg"));
			run.frames(1);
			run.click(CHEST + "Chest");
			Assert.Equal("+50 diamond", GameObject.Find(CHEST + "Opened/Reward").GetComponent<Text>().text);
			// Clearing here leaves only the fetches that closing the chest caused, not the ones
			// from opening the dialog.
			run.server.ClearRequests();
			run.click(CHEST + "Opened/CloseButton");
			run.frames(1);
			Assert.Null(GameObject.Find(CHEST + "Chest"));
			Assert.NotNull(run.server.LastRequest("get_lucky_egg_log"));
			Assert.NotNull(run.server.LastRequest("get_lucky_egg_rewards"));
		}
	}

	[Fact]
	public void aLuckyEggRewardIsClaimedWithItsRowAndTheRewardsComeAgain() {
		using (GameRun run = new GameRun()) {
			run.login();
			// The first row is unclaimed ("re": false) and the second is already claimed, so only
			// the first row keeps its claim button.
			run.answer("get_lucky_egg_rewards", "{ \"arr\": [ { \"r\": \"{\\\"d\\\":20}\", \"d\": 1700000000000, \"re\": false },"
				+ " { \"r\": \"{\\\"d\\\":30}\", \"d\": 1700000000000, \"re\": true } ] }");
			LuckyEggsDialog.getIns().show(OverlayCanvasController.getIns().transform);
			run.frames(2);
			TableView table = GameObject.Find(EGGS + "Rewards/Table").GetComponent<TableView>();
			// builtCells[1] is the second row. Its number is one-based ("2") and its reward shows
			// 30.
			LuckyEggRewardItem claimed = (LuckyEggRewardItem)table.builtCells[1];
			Assert.Equal("2", claimed.text_No.text);
			Assert.Equal("30 &d;", claimed.text_Reward.text);
			Assert.False(claimed.go_btnReclaim.activeSelf);
			Assert.True(claimed.go_textClaimed.activeSelf);

			run.server.ClearRequests();
			// The claim request carries the row's own "r" string, here the first row's.
			run.click(EGGS + "Rewards/Table/RewardItem(Clone)/ClaimButton");
			Assert.Equal("{\"d\":20}", run.server.LastRequest("claim_lucky_egg_reward").Params.GetSFSObject("item").GetUtfString("r"));
			run.frames(1);
			Assert.NotNull(run.server.LastRequest("get_lucky_egg_rewards"));
		}
	}

	[Fact]
	public void anEmptyLuckyEggLogIsAskedAgainFromTheOlderBucket() {
		using (GameRun run = new GameRun()) {
			run.login();
			// An empty log makes the dialog ask again with bucket -1. The table stays empty.
			run.answer("get_lucky_egg_log", "{ \"arr\": [] }");
			LuckyEggsDialog.getIns().show(OverlayCanvasController.getIns().transform);
			run.frames(3);
			var asked = run.server.RequestsOf("get_lucky_egg_log");
			Assert.Equal(2, asked.Count);
			// asked[1] is the retry; asked[0] is the first request.
			Assert.Equal(-1, asked[1].Params.GetInt("b"));
			Assert.Empty(GameObject.Find(EGGS + "Logs/Table").GetComponent<TableView>().builtCells);
		}
	}

	[Fact]
	public void anInvitationCodeIsRefusedToAnOldPlayerAndWhenWrong() {
		using (GameRun run = new GameRun()) {
			run.login();
			InvitationDialog.show(OverlayCanvasController.getIns().transform);
			run.frames(2);
			const string DIALOG = "OverlayCanvasController/InvitationDialog(Clone)/";
			// The player's own invitation code is shown.
			Assert.Equal("WARRIOR7", GameObject.Find(DIALOG + "Code").GetComponent<Text>().text);
			GameObject.Find(DIALOG + "ClaimPanel/Input").GetComponent<InputField>().text = "FRIEND1";

			// errorCode 1 means the player is not new and errorCode 2 means a wrong code. Both
			// keep the claim panel open, and only an answer without an error closes it.
			run.answer("claim_promotion_reward", "{ \"errorCode\": 1 }");
			run.click(DIALOG + "ClaimPanel/ClaimButton");
			run.frames(1);
			Assert.Equal("FRIEND1", run.server.LastRequest("claim_promotion_reward").Params.GetUtfString("promotion_code"));
			Assert.Contains(new YouAreNotNewUserNotificationAdapter().getText(), ShopTests.notices());

			run.answer("claim_promotion_reward", "{ \"errorCode\": 2 }");
			run.click(DIALOG + "ClaimPanel/ClaimButton");
			run.frames(1);
			Assert.Contains(new WrongCodeInvitationNotificationAdapter().getText(), ShopTests.notices());
			Assert.NotNull(GameObject.Find(DIALOG + "ClaimPanel"));

			run.answer("claim_promotion_reward", "{ \"d\": 100 }");
			run.click(DIALOG + "ClaimPanel/ClaimButton");
			run.frames(1);
			Assert.Null(GameObject.Find(DIALOG + "ClaimPanel"));
		}
	}

	[Fact]
	public void theSocialEventShowsTheClaimWhenTheServerSaysSoAndCanBeDismissed() {
		using (GameRun run = new GameRun()) {
			// The reward in the note comes from the master constant, and state 1 makes the claim
			// dialog appear at login.
			run.answer("master/BATTLE_CONSTANT", "{ \"FACEBOOK_EVENT_REWARD\": 50 }");
			run.answer("get_facebook_event", "{ \"state\": 1 }");
			run.login();
			Assert.EndsWith("Your Reward for that is 50 diamonds", GameObject.Find("OverlayCanvasController/ClaimDiamond(Clone)/Note").GetComponent<Text>().text);
			run.click("OverlayCanvasController/ClaimDiamond(Clone)/ClaimButton");
			Assert.NotNull(run.server.LastRequest("receive_fb_event_reward"));
			// The claim spawns 30 flying diamonds right away, without waiting for a frame.
			Assert.Equal(30, Object.FindObjectsOfType<FlyableDiamond>().Length);
			Assert.Null(Object.FindObjectOfType<ClaimFbEventDialog>());

			// With state 0, entering the home scene opens no dialog; the dialog opens only when
			// asked for directly.
			run.answer("get_facebook_event", "{ \"state\": 0 }");
			FacebookEventController.instance.onEnterHomeScene();
			run.frames(2);
			Assert.Null(Object.FindObjectOfType<FbEventDialog>());
			FacebookEventController.instance.showFacebookEventDialog();
			run.frames(1);
			Assert.EndsWith("Your player tag: #H0ST01", GameObject.Find("OverlayCanvasController/FBEventDialog(Clone)/Content").GetComponent<Text>().text);
			run.click("OverlayCanvasController/FBEventDialog(Clone)/NeverButton");
			Assert.NotNull(run.server.LastRequest("ignore_facebook_event"));
			Assert.Null(Object.FindObjectOfType<FbEventDialog>());
		}
	}

	[Fact]
	public void theAdminAcceptsPlayersIntoTheSocialEventByTheirTags() {
		using (GameRun run = new GameRun()) {
			run.login();
			FacebookEventController.instance.showAdminDialog();
			// Leading, trailing and repeated spaces are dropped, so only the two tags are sent, in
			// input order.
			GameObject.Find("OverlayCanvasController/AdminSendPlayerTag(Clone)/Input").GetComponent<InputField>().text = " #AB1   #CD2 ";
			run.click("OverlayCanvasController/AdminSendPlayerTag(Clone)/SendButton");
			Assert.Equal(new[] { "#AB1", "#CD2" }, run.server.LastRequest("check_accept_fb_event").Params.GetUtfStringArray("player_list"));
		}
	}

	[Fact]
	public void theChatsEventTabShowsThePlayersMaterialsAndTheRewardsUntilTheEventEnds() {
		using (GameRun run = new GameRun()) {
			run.login();
			// The event ends one hour after server time, so after one frame the timer reads 59:59.
			UARemoteSettings.settings["character_event"] = "{ \"id\": \"worldcup\", \"end\": " + (SmartFoxConnection.serverTime + 3600000) + ", \"rewards\": [ \"r_1\", \"r_2\" ] }";
			// The settings are shared between tests, so the event is removed even when an assert
			// fails.
			try {
				run.click("HomeSceneHUD/HUD/ChatButton");
				run.click("OverlayCanvasController/ChatPanel/Tabs/EventButton");
				run.frames(1);
				Assert.NotNull(run.server.LastRequest("get_character_event"));
				Transform materials = GameObject.Find("OverlayCanvasController/ChatPanel/UserMaterial/Content").transform;
				Assert.Equal(2, materials.childCount);
				Assert.Equal("2", materials.GetChild(0).GetComponent<MaterialEventItem>().text.text);
				TableView rewards = GameObject.Find("OverlayCanvasController/ChatPanel/EventTable").GetComponent<TableView>();
				Assert.Equal("r_2", ((RewardEventItem)rewards.builtCells[1]).text.text);
				Assert.Equal("59:59", GameObject.Find("OverlayCanvasController/ChatPanel/Note/Text").GetComponent<Text>().text);
			} finally {
				UARemoteSettings.settings.Remove("character_event");
			}
		}
	}

	[Fact]
	public void anAchievementCompletedByTheServerShowsItsGoal() {
		using (GameRun run = new GameRun()) {
			run.login();
			// Both achievements arrive completed, yet only the goal of id 1 is announced.
			run.server.Push("ag", SFSObject.NewFromJsonData("{ \"arr\": [ { \"id\": 1, \"c\": true }, { \"id\": 11, \"c\": true } ] }"));
			run.frames(1);
			Assert.Contains("Achievement completed: Open 5 chests", ShopTests.notices());
			Assert.DoesNotContain("Achievement completed: Upgrade castle to level 3", ShopTests.notices());
		}
	}

	[Fact]
	public void theThiefComesOnlyWhenTheRemoteSettingAllowsItAndPaysWhenTouched() {
		using (GameRun run = new GameRun()) {
			run.login();
			// Without the setting the controller starts with the thief off. Then neither the fund
			// request nor a spawn follows, even when bornClownCharacter is called.
			UARemoteSettings.settings.Remove("allow_thief");
			clownCharacterController off = new GameObject("BattleOff").AddComponent<clownCharacterController>();
			run.frames(2);
			off.bornClownCharacter();
			run.frames(5);
			Assert.Null(run.server.LastRequest("battle_fund_get"));
			Assert.Null(Object.FindObjectOfType<clownCharacter>());

			UARemoteSettings.settings["allow_thief"] = true;
			try {
				clownCharacterController on = new GameObject("BattleOn").AddComponent<clownCharacterController>();
				run.frames(2);
				Assert.NotNull(run.server.LastRequest("battle_fund_get"));
				on.bornClownCharacter();
				// The spawn takes an unfixed number of frames, so the test waits for it instead of
				// counting frames.
				run.until(() => Object.FindObjectOfType<clownCharacter>() != null);
				run.click("HumanRobber(Clone)");
				Assert.NotNull(run.server.LastRequest("battle_fund"));
				run.frames(1);
				// Touching the thief sends battle_fund, and the popup shows the 1000 gold paid.
				Assert.Equal("&g;   1000", RewardPopController.getIns().text.text);
			} finally {
				UARemoteSettings.settings.Remove("allow_thief");
			}
		}
	}
}
