/*
 * Checks that the language tracker reports "English" to Answers and that the user id tracker sets
 * Unity Analytics' userId and GameAnalytics' custom id.
 */
using GameAnalyticsSDK;
using UnityEngine.Analytics;
using Xunit;

public class TrackingTests : GameTest {
	[Fact]
	public void eventsReachTheirAnalyticsSinks() {
		Fabric.Answers.Answers.Events.Clear();
		GameAnalytics.Events.Clear();
		new LanguageTracking().tracking();
		var answer = Assert.Single(Fabric.Answers.Answers.Events);
		Assert.Equal("language", answer.Name);
		Assert.Equal("English", answer.Parameters["language"]);

		new LanvonoUserIdTracking("#P1").track();
		Assert.Equal("#P1", Analytics.userId);
		Assert.Equal("#P1", Assert.Single(GameAnalytics.Events).Arguments["customId"]);
	}
}
