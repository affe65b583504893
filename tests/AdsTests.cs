using Sfs2X.Entities.Data;
using Tapdaq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Rewarded videos and the end-of-battle interstitial.</summary>
public class AdsTests {
	/// <summary>
	/// Every lookup below appends a child path to this clone of the shop's first ad item.
	/// </summary>
	const string AD_ITEM = "OverlayCanvasController/ShopDialog/Content/Panels/Diamond/Items/ItemAds1_(Clone)";

	[Fact]
	public void aRewardedVideoInTheShopIsWatchedThenItsRewardClaimedAndTheWaitShown() {
		using (GameRun run = new GameRun()) {
			run.login();
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
			run.frames(2);
			Assert.Equal("5", GameObject.Find(AD_ITEM + "/Price").GetComponent<TMPro.TextMeshProUGUI>().text);
			Assert.Equal(new ClaimLanguage().getText(), GameObject.Find(AD_ITEM + "/Fly/Time").GetComponent<Text>().text);

			// The expiry is 1 800 000 ms (30 minutes) past the server's current time. This matches
			// the interval of 30 sent with the claim and the 29:59 shown after two frames.
			long now = 1700000000000L;
			// The answer has to be queued before the click, since the click is what asks for the
			// wait time.
			run.answer("get_user_view_ads_time_v2", "{ \"expriredTime\": " + (now + 1800000) + ", \"current\": " + now + " }");
			run.click(AD_ITEM);
			Assert.Contains(AdManager.Shown, e => e.adType == AdManager.RewardAd && e.tag == AdmobController.VIDEO_TAG);
			ISFSObject claim = run.server.LastRequest("receive_view_ads_reward_v2").Params;
			Assert.Equal("reward", claim.GetUtfString("reward_key"));
			Assert.Equal(30, claim.GetInt("interval"));
			// The claimed reward is expected to fly in as diamonds.
			Assert.NotEmpty(Object.FindObjectsOfType<FlyableDiamond>());
			run.frames(2);
			Assert.Equal("29:59", GameObject.Find(AD_ITEM + "/Fly/Time").GetComponent<Text>().text);

			// While the wait runs, the item shows no video.
			run.server.ClearRequests();
			run.click(AD_ITEM);
			Assert.Null(run.server.LastRequest("receive_view_ads_reward_v2"));
			Assert.Contains("Video is not available !", ShopTests.notices());
		}
	}

	[Fact]
	public void theHomeVideoOffersItsRewardInADialogAndTellsWhenNoVideoIsLoaded() {
		using (GameRun run = new GameRun()) {
			run.login();
			GameObject hud = new GameObject("ViewAds");
			ViewAdsHomeScene ads = hud.AddComponent<ViewAdsHomeScene>();
			ads.object_fly = new GameObject("Fly");
			ads.time_text = new GameObject("Time").AddComponent<Text>();
			run.frames(2);
			Assert.True(ads.object_fly.activeSelf);
			ads.showDialog();
			Assert.Equal("+ 800", GameObject.Find("OverlayCanvasController/ViewAdsDialog(Clone)/Reward").GetComponent<Text>().text);

			// With ads reset, no video is loaded. The claim must then close the dialog, tell of
			// the connection and send nothing. Init in finally brings ads back even when an assert
			// fails.
			AdManager.Reset();
			try {
				run.click("OverlayCanvasController/ViewAdsDialog(Clone)/ClaimButton");
				Assert.Null(Object.FindObjectOfType<ViewAdsDialog>());
				Assert.Contains(new CheckConnectionNotify().getText(), ShopTests.notices());
				Assert.Null(run.server.LastRequest("receive_view_ads_reward_v2"));
			} finally {
				AdManager.Init();
			}
		}
	}

	[Fact]
	public void theEndOfBattleInterstitialKeepsToItsGates() {
		using (GameRun run = new GameRun()) {
			run.login();
			// These settings sit in a static dictionary, so the finally block removes them before
			// the next test.
			UARemoteSettings.settings["end_battle_ads_result_win"] = 100;
			UARemoteSettings.settings["end_battle_ads_level"] = 5;
			UARemoteSettings.settings["end_battle_ads_min_battle_count"] = 2;
			try {
				run.answer("pay_history", "{ \"arr\": [] }");
				// The home scene reads pay_history here; an empty list means the player has never
				// paid.
				SpecialOfferController.instance.onHomeSceneShowed();
				run.frames(2);
				// This brings the battle count to an even number of at least 2. The next tracking
				// makes it odd, and the test expects that odd count to show nothing.
				while (BattleCountUserLevelPerSession.instance.public_battleCount % 2 == 1 || BattleCountUserLevelPerSession.instance.public_battleCount < 2) {
					BattleCountUserLevelPerSession.instance.tracking();
				}
				// Cleared so that Single counts only the interstitials of these gates.
				AdManager.Shown.Clear();
				AdmobController.instance.showEndBattleVideoAds("end_battle_ads_result_win");
				Assert.Single(AdManager.Shown, e => e.adType == AdManager.InterstitialAd);

				BattleCountUserLevelPerSession.instance.tracking();
				AdmobController.instance.showEndBattleVideoAds("end_battle_ads_result_win");
				Assert.Single(AdManager.Shown);

				BattleCountUserLevelPerSession.instance.tracking();
				// The count is even again here, so only the raised required level keeps the ad
				// away.
				UARemoteSettings.settings["end_battle_ads_level"] = 6;
				AdmobController.instance.showEndBattleVideoAds("end_battle_ads_result_win");
				Assert.Single(AdManager.Shown);

				// A minimum of 0 leaves the battle count out.
				UARemoteSettings.settings["end_battle_ads_level"] = 5;
				UARemoteSettings.settings["end_battle_ads_min_battle_count"] = 0;
				// Cleared again, so the one entry expected is the interstitial this gate lets
				// through.
				AdManager.Shown.Clear();
				AdmobController.instance.showEndBattleVideoAds("end_battle_ads_result_win");
				Assert.Single(AdManager.Shown);

				// A player who has paid once sees no interstitial.
				run.answer("pay_history", "{ \"arr\": [ { \"p\": \"com.example.game.google.1\" } ] }");
				// Re-read after the new answer, so one purchase in the history must now block the
				// ad.
				SpecialOfferController.instance.onHomeSceneShowed();
				run.frames(2);
				AdmobController.instance.showEndBattleVideoAds("end_battle_ads_result_win");
				Assert.Single(AdManager.Shown);
			} finally {
				UARemoteSettings.settings.Remove("end_battle_ads_result_win");
				UARemoteSettings.settings.Remove("end_battle_ads_level");
				UARemoteSettings.settings.Remove("end_battle_ads_min_battle_count");
			}
		}
	}
}
