/*
 * Runs the splash login against the test server and checks where tracking ends up: server pushes
 * routed to the analytics recorders, the sign-up and tutorial events of a new user, level metrics
 * from xp changes, and the push-notification service's start tags and opened-notice events. Each
 * test clears the recorders at a chosen point, so its asserts see only what came after.
 */
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SettingsTrackingTests {
	/// <summary>
	/// Loads the splash and steps the run until an after_login request is recorded.
	/// </summary>
	static void startSplash(GameRun run) {
		SceneManager.LoadScene("SplashScene");
		run.until(() => run.server.LastRequest("after_login") != null);
	}

	/// <summary>
	/// Empties all five recorders; each test calls it just before the step it checks, so events
	/// from earlier steps don't count.
	/// </summary>
	static void clearSinks() {
		Fabric.Answers.Answers.Events.Clear();
		Facebook.Unity.FB.Events.Clear();
		GameAnalyticsSDK.GameAnalytics.Events.Clear();
		UnityEngine.Analytics.Analytics.events.Clear();
		OneSignal.Events.Clear();
	}

	static ISFSObject obj(string json) {
		return SFSObject.NewFromJsonData(json);
	}

	[Fact]
	public void theServersEventsReachTheirAnalyticsSinks() {
		using (GameRun run = new GameRun()) {
			startSplash(run);
			// Cleared after the login, so Assert.Single on Answers below sees only the pushed
			// log_event.
			clearSinks();
			run.server.Push("log_event", obj("{ \"e\": \"level_up\", \"a\": { \"lv\": 5 } }"));
			run.server.Push("CMD_UNITY_ANALYTICS_CUSTOM", obj("{ \"n\": \"tutorial_done\", \"p\": { \"step\": 5 } }"));
			// The first resource push uses the flow type "sink" and the second "gift", which
			// reaches GameAnalytics as Undefined; amount arrives as a float (50f) and time as a
			// long (1500L).
			run.server.Push("resource_tracking", obj("{ \"flowType\": \"sink\", \"resourceCurrency\": \"diamond\", \"amount\": 50, \"itemType\": \"boost\", \"itemId\": \"building\", \"time\": 1500 }"));
			run.server.Push("resource_tracking", obj("{ \"flowType\": \"gift\", \"resourceCurrency\": \"gold\", \"amount\": 9, \"itemType\": \"chest\", \"itemId\": \"c1\", \"time\": 1600 }"));
			run.frames(1);

			var logged = Assert.Single(Fabric.Answers.Answers.Events);
			Assert.Equal("level_up", logged.Name);
			Assert.Equal(5, logged.Parameters["lv"]);
			Assert.Equal(5, Facebook.Unity.FB.Events.First(e => e.Name == "tutorial_done").Parameters["step"]);
			Assert.Equal("tutorial_done", UnityEngine.Analytics.Analytics.events[0].name);

			var resources = GameAnalyticsSDK.GameAnalytics.Events.Where(e => e.Name == "Resource").ToList();
			Assert.Equal(GameAnalyticsSDK.GAResourceFlowType.Sink, resources[0].Arguments["flowType"]);
			Assert.Equal(50f, resources[0].Arguments["amount"]);
			Assert.Equal("diamond", resources[0].Arguments["currency"]);
			Assert.Equal(GameAnalyticsSDK.GAResourceFlowType.Undefined, resources[1].Arguments["flowType"]);
			// First() picks the earlier resource push, the one whose time is 1500.
			Assert.Equal(1500L, Facebook.Unity.FB.Events.First(e => e.Name == "LanvonoResource").Parameters["time"]);
		}
	}

	[Fact]
	public void aNewUsersSignUpStartsTheTutorialAndXpChangesCountTheLevelMetrics() {
		using (GameRun run = new GameRun()) {
			run.answer("login", "{ \"$FS_NEW_LOGIN_NAME\": \"#NEW01\", \"login_type\": \"quick\", \"gmt\": 1765670400000, \"new_user\": true }");
			// Cleared before the splash starts, unlike the other tests, because the sign-up and
			// tutorial events are sent during this login.
			clearSinks();
			startSplash(run);
			Assert.Equal(3, PreferenceManager.getTutorialStep());
			Assert.Equal("quick", Fabric.Answers.Answers.Events.First(e => e.Name == "SignUp").Arguments["method"]);
			Assert.Equal("FirstInteraction", Facebook.Unity.FB.Events.First(e => e.Name == "LanvonoTutorial").Parameters["step_name"]);

			Fabric.Answers.Answers.Events.Clear();
			// With 14 saved logins and three xp values (2900 is level 8 by the table StartTests
			// checks), the test expects one login count, for level 7 with the value "10", and two
			// funnel events, for levels 7 and then 8.
			PreferenceManager.saveCountLogin(14);
			run.server.SetUserVariable("xp", 2200);
			run.frames(1);
			run.server.SetUserVariable("xp", 2300);
			run.frames(1);
			run.server.SetUserVariable("xp", 2900);
			run.frames(1);
			var count = Assert.Single(Fabric.Answers.Answers.Events, e => e.Name == "Login_Count_Per_User_Level");
			Assert.Equal("10", count.Parameters["User_Level_7"]);
			var funnel = Fabric.Answers.Answers.Events.Where(e => e.Name == "New_User_Funnel").ToList();
			Assert.Equal(2, funnel.Count);
			Assert.Equal("7", funnel[0].Parameters["UserLevel_7"]);
			Assert.Equal("8", funnel[1].Parameters["UserLevel_8"]);
		}
	}

	[Fact]
	public void theConnectionStartsThePushServiceWithTheClientInfoAndAnOpenedNoticeIsTracked() {
		using (GameRun run = new GameRun()) {
			PreferenceManager.savePlayerTag("#H0ST01");
			clearSinks();
			startSplash(run);
			// Init must be the first event the service records, ahead of SendTags.
			Assert.Equal("Init", OneSignal.Events[0].Name);
			var tags = OneSignal.Events.First(e => e.Name == "SendTags").Parameters;
			Assert.Equal("#H0ST01", tags["player_tag"]);
			Assert.Equal(Application.version, tags["v"]);
			Assert.Equal("desktop", tags["p"]);

			// Opening a notice with a type reports it to Answers and passes the type on to
			// Facebook.
			OneSignal.Open(new Dictionary<string, object> { { "type", "building" } });
			Assert.Contains(Fabric.Answers.Answers.Events, e => e.Name == "open_push_notification_message");
			Assert.Equal("building", Facebook.Unity.FB.Events.First(e => e.Name == "Open_Push_Notification").Parameters["type"]);
		}
	}
}
