/*
 * Runs the splash start-up against the test server: login errors, the master-data cache, user
 * variables and the xp-to-level table, message callbacks, the keep-alive, account reset, the order
 * of login requests, the attack lock-out, reconnection and the training camp tips. A test either
 * stops at the after_login request through startSplash or goes on to the home scene through
 * run.login().
 */
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests {
	/// <summary>
	/// Records every object passed to perform, so a test can check both the count and the instance.
	/// </summary>
	class Callback : ICallbackPerform {
		public List<object> performed = new List<object>();
		public void perform(object o) { performed.Add(o); }
	}

	static void startSplash(GameRun run) {
		SceneManager.LoadScene("SplashScene");
		run.until(() => run.server.LastRequest("after_login") != null);
	}

	[Fact]
	public void loginErrorsUpdateTheGameOrForgetTheGuestTag() {
		using (GameRun run = new GameRun()) {
			run.answer("login", null);
			run.answer("login_error", "{ \"errorCode\": 102 }");
			SceneManager.LoadScene("SplashScene");
			// Error 102 on login opens the update dialog; the first login goes out as "quick",
			// with no tag.
			run.until(() => Object.FindObjectOfType<UpdateDialog>() != null);
			Assert.Equal("quick", run.server.LastRequest("login").UserName);

			PreferenceManager.savePlayerTag("#GUEST1");
			run.answer("login_error", "{ \"errorCode\": 2 }");
			SplashSceneController.getIns().clientLogin();
			run.until(() => run.server.RequestsOf("login").Count == 2);
			// With a saved tag the login name becomes "quick" followed by the tag, and error 2
			// then clears the saved tag within a few frames.
			Assert.Equal("quick#GUEST1", run.server.LastRequest("login").UserName);
			run.frames(5);
			Assert.Equal("", PreferenceManager.getPlayerTag());
		}
	}

	[Fact]
	public void theMasterDataIsCachedAndTheNextStartSendsItsDate() {
		using (GameRun run = new GameRun()) {
			startSplash(run);
			// There is one get_master_data request per MasterDataFiles name, and with nothing
			// stored the first file's date is 0.
			Assert.Equal(System.Enum.GetNames(typeof(MasterDataFiles)).Length, run.server.RequestsOf("get_master_data").Count);
			ISFSObject first = run.server.RequestsOf("get_master_data")[0].Params.GetSFSArray("files").GetSFSObject(0);
			Assert.Equal(0L, first.GetLong("date"));
			// 5000 xp is level 8 in the freshly loaded table.
			Assert.Equal(8, UserController.convert2Lv(5000));

			// A new start with no master-data answer: the table is read from the cache, and its date goes out.
			run.server.ClearRequests();
			// The engine is reset and the "[]" answer returns no tables, so level 8 below has to
			// come from what the first start stored.
			PlayerLoop.Reset();
			run.server.Received = null;
			run.answer("get_master_data", "[]");
			startSplashWithoutAfterLogin(run);
			Assert.Equal(8, UserController.convert2Lv(5000));
			ISFSObject again = run.server.RequestsOf("get_master_data")[0].Params.GetSFSArray("files").GetSFSObject(0);
			Assert.NotEqual(0L, again.GetLong("date"));
			Assert.Null(run.server.LastRequest("after_login"));
		}
	}

	/// <summary>
	/// Loads the splash and waits for the first master-data request, then ten more frames, without
	/// waiting for after_login, which this start never sends.
	/// </summary>
	static void startSplashWithoutAfterLogin(GameRun run) {
		SceneManager.LoadScene("SplashScene");
		run.until(() => run.server.RequestsOf("get_master_data").Count > 0);
		run.frames(10);
	}

	[Fact]
	public void theUserVariablesAreReadAndTheLevelFollowsTheXpTable() {
		using (GameRun run = new GameRun()) {
			startSplash(run);
			Assert.Equal(5000, SmartFoxConnection.gold);
			Assert.Equal(120, SmartFoxConnection.diamond);
			Assert.Equal("Warrior", SmartFoxConnection.nickname);
			Assert.False(SmartFoxConnection.haveClan);
			Assert.Equal(5, SmartFoxConnection.playerLevel);
			// Worked values of the xp table: 100 is the first xp of level 2, 2800 the first of
			// level 8, and 100000 still gives 8.
			Assert.Equal(new[] { 1, 2, 2, 7, 8, 8 }, new[] { 99, 100, 101, 2799, 2800, 100000 }.Select(UserController.convert2Lv));
			// Enough means at least as many: 120 diamonds cover a cost of 120 but not 121.
			Assert.True(SmartFoxConnection.isEnoughDiamond(120));
			Assert.False(SmartFoxConnection.isEnoughDiamond(121));
		}
	}

	[Fact]
	public void aMessageIsSentThroughTheServerAndItsAnswerReachesTheCallback() {
		using (GameRun run = new GameRun()) {
			startSplash(run);
			run.answer("pay_history", "{ \"arr\": [ { \"p\": \"offer.1\" }, { \"p\": \"offer.2\" } ] }");
			Callback callback = new Callback();
			SpecialOfferController.GetPaymentHistoryMessage message = new SpecialOfferController.GetPaymentHistoryMessage("#H0ST01");
			message.addCallback(callback).exe();
			Assert.Equal("#H0ST01", run.server.LastRequest("pay_history").Params.GetUtfString("u"));
			// The answer arrives on a later frame; five more frames show that the callback ran
			// only once, with the message itself, whose history is parsed in order.
			run.until(() => callback.performed.Count > 0);
			Assert.Same(message, callback.performed[0]);
			Assert.Equal("offer.2", message.historyList[1].productId);
			run.frames(5);
			Assert.Single(callback.performed);
		}
	}

	[Fact]
	public void theKeepAliveGoesAfterAMinuteThenEveryHalfMinuteAndSetsTheServerTime() {
		using (GameRun run = new GameRun()) {
			startSplash(run);
			// The first keep-alive waits a minute: none at 59 s, one at 60.1 s and a second 30 s
			// after that.
			run.seconds(59);
			Assert.Empty(run.server.RequestsOf("keep_connection"));
			run.seconds(1.1f);
			Assert.Single(run.server.RequestsOf("keep_connection"));
			run.seconds(30);
			Assert.Equal(2, run.server.RequestsOf("keep_connection").Count);
			Assert.Equal(1765670460000L, SmartFoxConnection.serverTime);
		}
	}

	[Fact]
	public void aResetAccountPushClearsThePlayerDataAndDisconnects() {
		using (GameRun run = new GameRun()) {
			startSplash(run);
			Assert.Equal("#H0ST01", PreferenceManager.getPlayerTag());
			run.server.Push("reset_account", SFSObject.NewInstance());
			// Three frames let the reset push clear the tag and the login type and close the
			// connection.
			run.frames(3);
			Assert.Equal("", PreferenceManager.getPlayerTag());
			Assert.Equal("", RuntimeCenterData.loginType);
			Assert.False(SmartFoxConnection.isConnected());
		}
	}

	[Fact]
	public void theLoginAsksForThePlayersDataAndOpensTheHomeScene() {
		using (GameRun run = new GameRun()) {
			run.login();
			Assert.Equal("HomeScene", SceneManager.GetActiveScene().name);
			List<string> sent = run.server.Requests.Select(r => r.Command).Distinct().ToList();
			// The filter keeps these four commands in the order they were first sent;
			// get_master_data is the second command of all, and each data request listed below
			// follows setup_user.
			Assert.Equal(new[] { "login", "get_master_data", "after_login", "setup_user" }, sent.Where(new[] { "login", "get_master_data", "after_login", "setup_user" }.Contains));
			Assert.Equal("get_master_data", sent[1]);
			foreach (string cmd in new[] { "runeGet", "bg", "ug", "eliteget", "sg", "heroGet", "landmatchmaking", "wg", "ag", "get_reinforcement" }) {
				Assert.True(sent.IndexOf(cmd) > sent.IndexOf("setup_user"), cmd + " after setup_user");
			}
			// The splash, if its controller still exists, must be awaiting no commands.
			Assert.Empty(SplashSceneController.getIns() == null ? new List<string>() : SplashSceneController.getIns().getRequiredCommands());
			Assert.Equal("quick", run.server.LastRequest("login").UserName);
			Assert.Equal("#H0ST01", PreferenceManager.getPlayerTag());
			Assert.Equal("desktop", run.server.LastRequest("login").Params.GetUtfString("p"));
		}
	}

	[Fact]
	public void anAttackUnderWayLocksThePlayerOutForFiveMinutesThenTheSplashTriesAgain() {
		using (GameRun run = new GameRun()) {
			run.answer("after_login", "{ \"errorCode\": 100 }");
			startSplash(run);
			run.frames(2);
			EnemyATK lockOut = Object.FindObjectOfType<EnemyATK>();
			// Error 100 on after_login shows the lock-out at 4m 59s after two frames and stops
			// before setup_user; at 298 s the splash has still logged in only once, and by 300 s a
			// second after_login has been sent.
			Assert.Equal("4m 59s", lockOut.textTime.text);
			Assert.Null(run.server.LastRequest("setup_user"));
			run.seconds(298);
			Assert.Equal("SplashScene", ScreenManager.currentSceneName);
			Assert.Single(run.server.RequestsOf("login"));
			run.seconds(2);
			run.until(() => run.server.RequestsOf("after_login").Count == 2);
			// The old connection is gone and payments hear the new one.
			Assert.Equal(1, run.server.ClientCount);
			UnityEngine.Analytics.Analytics.events.Clear();
			run.server.Push("pay_google", SFSObject.NewFromJsonData("{ \"id\": \"com.example.game.google.1\" }"));
			run.frames(1);
			// Exactly one purchase event is tracked for the push, not one for each connection that
			// was made.
			Assert.Single(UnityEngine.Analytics.Analytics.events, e => e.name == "LANVONO_Purchase");
		}
	}

	[Fact]
	public void aConnectionLostInASessionGoesBackToTheSplashWhichLogsInAgain() {
		using (GameRun run = new GameRun()) {
			run.login();
			run.server.Disconnect("test");
			run.until(() => SceneManager.GetActiveScene().name == "SplashScene");
			run.until(() => SceneManager.GetActiveScene().name == "HomeScene");
			// A lost connection leads back through the splash to the home scene, with a second
			// login.
			Assert.Equal(2, run.server.RequestsOf("login").Count);
		}
	}

	[Fact]
	public void theTrainingCampShowsThePuzzlesTipsLeavingOutAnUnknownOne() {
		using (GameRun run = new GameRun()) {
			run.data("start");
			run.login();
			run.click("HomeSceneHUD/HUD/WorldMapButton");
			run.seconds(2);
			run.click("WorldMap/Regions/Region10/104/TrainingCamp(Clone)");
			run.click("OverlayCanvasController/TrainingCampPanel(Clone)/TipsButton");
			TipsDialog tips = Object.FindObjectOfType<TipsDialog>();
			// The start data gives one tip item, and the tips dialog also shows its video panel.
			Assert.Equal(1, tips.content.childCount);
			Assert.Equal("Reapers shoot first.", tips.content.GetChild(0).GetComponent<TipItem>().tipText.text);
			Assert.True(tips.youtubePanel.activeSelf);
		}
	}
}
