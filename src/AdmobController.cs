/*
 * Wraps the Tapdaq ad SDK in a lazily created singleton. Other code drives it by calling onEnable
 * and then onStart; both do nothing once isInit is set, so onEnable must run first for the config
 * handlers to be attached. After the config loads, a rewarded video is preloaded under
 * shop_reward_ads, and an interstitial and a video under the video tag. Rewarded ads go through
 * showAds, which keeps the requesting controller until OnRewardVideoValidated rewards it. Every
 * ad-availability event is passed on through notifyCallbacks.
 */
using System;
using UnityEngine;

public class AdmobController : CallbackableObject
{
	public const string END_BATTLE_VIDEO_ADS = "video";

	public const string VIDEO_TAG = "shop_reward_ads";

	private bool isInit;

	private static AdmobController _instance;

	private ViewAdsUIController _controller;

	/// <summary>
	/// Created with new on first access rather than attached to a GameObject, so Unity never calls
	/// onEnable or onStart on it; other code must call them.
	/// </summary>
	public static AdmobController instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new AdmobController();
				_instance.isInit = false;
			}
			return _instance;
		}
	}

	public static Sfs2X.Entities.Data.ISFSObject adsJson
	{
		get
		{
			return MasterData.getMasterData(MasterDataFiles.ads);
		}
	}

	public void onEnable()
	{
		if (!isInit)
		{
			UnityEngine.Debug.LogFormat("Add Tapdaq Config callback.");
			Tapdaq.TDCallbacks.TapdaqConfigLoaded += OnTapdaqConfigLoaded;
			Tapdaq.TDCallbacks.TapdaqConfigFailedToLoad += OnTapdaqConfigFailToLoad;
		}
	}

	public void onStart()
	{
		if (!isInit)
		{
			UnityEngine.Debug.LogFormat("Init Tapdaq.");
			Tapdaq.TDCallbacks.RewardVideoValidated += OnRewardVideoValidated;
			Tapdaq.TDCallbacks.AdAvailable += OnAdAvailable;
			// Handlers are attached before Init, so the events the SDK raises once started already
			// have listeners.
			Tapdaq.AdManager.Init();
			isInit = true;
		}
	}

	private void OnAdAvailable(Tapdaq.TDAdEvent e)
	{
		UnityEngine.Debug.LogFormat("OnAdAvailable - adType: {0} - error: {1} - message: {2} - tag: {3}", e.adType, e.error, e.message, e.tag);
		notifyCallbacks();
	}

	private void OnTapdaqConfigLoaded()
	{
		UnityEngine.Debug.LogFormat("OnTapdaqConfigLoaded - Tapdaq Ready to use");
		Tapdaq.AdManager.LoadRewardedVideo("shop_reward_ads");
		Tapdaq.AdManager.LoadInterstitial("video");
		Tapdaq.AdManager.LoadVideo("video");
	}

	private void OnTapdaqConfigFailToLoad(Tapdaq.TDAdError error)
	{
		UnityEngine.Debug.LogFormat("OnTapdaqConfigFailToLoad");
	}

	public void showEndBattleVideoAds(string remoteKey)
	{
		// Range with int bounds excludes 100, so roll is 0 to 99. A percent of 30 passes for rolls
		// 0 to 29 (30% of calls), 0 never passes and 100 always does.
		int roll = UnityEngine.Random.Range(0, 100);
		int percent = UARemoteSettings.getInt(remoteKey, 0);
		// Defaults of 10 and 1 apply when these remote keys are absent.
		int minLevel = UARemoteSettings.getInt("end_battle_ads_level", 10);
		int minBattleCount = UARemoteSettings.getInt("end_battle_ads_min_battle_count", 1);
		int public_battleCount = BattleCountUserLevelPerSession.instance.public_battleCount;
		// With a minimum count of 3, battles 3, 6, 9 qualify; the first battle never does, even
		// when the minimum is 1. A remote value of 0 turns the battle count gate off.
		bool battleCountFits = (minBattleCount == 0 || public_battleCount % minBattleCount == 0) && public_battleCount != 1;
		UnityEngine.Debug.LogFormat("showEndBattleVideoAds {0} = {1}", remoteKey, percent);
		if (roll < percent && !SpecialOfferController.instance.isPurchased && SmartFoxConnection.playerLevel >= minLevel && battleCountFits)
		{
			// The interstitial is preferred; the plain video under the same tag is the fallback.
			if (Tapdaq.AdManager.IsInterstitialReady("video"))
			{
				Tapdaq.AdManager.ShowInterstitial("video");
			}
			else if (Tapdaq.AdManager.IsVideoReady("video"))
			{
				Tapdaq.AdManager.ShowVideo("video");
			}
			else
			{
				UnityEngine.Debug.LogErrorFormat("Cannot show end battle video ads.");
			}
		}
	}

	public bool canShowAds()
	{
		return Tapdaq.AdManager.IsRewardedVideoReady("shop_reward_ads");
	}

	public void showAds(ViewAdsUIController controller)
	{
		if (canShowAds())
		{
			// The controller is stored only when an ad is actually shown, so a refused request
			// leaves any earlier one in place.
			_controller = controller;
			new ViewAdvertisingTracking().trackViewAds();
			Tapdaq.AdManager.ShowRewardVideo("shop_reward_ads");
		}
		else
		{
			new CheckConnectionNotify().show();
		}
	}

	private void OnRewardVideoValidated(Tapdaq.TDVideoReward videoReward)
	{
		UnityEngine.Debug.Log("I got " + videoReward.RewardAmount + " of " + videoReward.RewardName + "   tag=" + videoReward.Tag + " IsRewardValid " + videoReward.RewardValid + " CustomJson: " + videoReward.RewardJson);
		if (videoReward.RewardValid)
		{
			new ViewAdvertisingTracking().trackRewardFromAds();
			new ViewAdvertisingTracking().trackingViewAdsPerDay();
			// Clearing after the call means each stored controller is rewarded at most once, even
			// if validation is reported again.
			if (_controller != null)
			{
				_controller.onRewardValided();
				_controller = null;
			}
		}
	}

	public override void exe()
	{
	}
}
