// Stands in for the Tapdaq ad SDK: Init reports the config loaded, LoadX(tag) marks the ad loaded and reports it available, ShowRewardVideo(tag) reports the reward validated; every callback fires synchronously, inside the call that causes it.
using System;
using System.Collections.Generic;

namespace Tapdaq {
	/// <summary>An ad error. The stand-in never fails, so none is ever raised.</summary>
	public class TDAdError {
	}

	/// <summary>An ad event: adType is "REWARD_AD", "INTERSTITIAL" or "VIDEO"; error is null.</summary>
	public class TDAdEvent {
		public string adType;
		public string message;
		public string tag;
		public TDAdError error;

		public TDAdEvent(string adType, string tag, string message = null, TDAdError error = null) {
			this.adType = adType;
			this.tag = tag;
			this.message = message;
			this.error = error;
		}

		public override string ToString() {
			return adType + ":" + tag;
		}
	}

	public class TDVideoReward {
		public bool RewardValid = true;
		public string Tag;
		public string RewardName = "";
		public int RewardAmount;
		public string RewardJson = "{}";
	}

	/// <summary>The SDK's callbacks. Plain static fields: the game adds handlers with +=; tests may set them to null.</summary>
	public class TDCallbacks {
		public static Action TapdaqConfigLoaded;
		public static Action<TDAdError> TapdaqConfigFailedToLoad;
		public static Action<TDAdEvent> AdAvailable;
		public static Action<TDVideoReward> RewardVideoValidated;
	}

	public class AdManager {
		public const string RewardAd = "REWARD_AD";
		public const string InterstitialAd = "INTERSTITIAL";
		public const string VideoAd = "VIDEO";

		static readonly HashSet<string> loaded = new HashSet<string>();

		/// <summary>Every ad shown, in order (adType and tag). For tests.</summary>
		public static readonly List<TDAdEvent> Shown = new List<TDAdEvent>();

		/// <summary>Forgets loaded and shown ads. For tests; callbacks are left as they are.</summary>
		public static void Reset() {
			loaded.Clear();
			Shown.Clear();
		}

		/// <summary>Raises TapdaqConfigLoaded at once.</summary>
		public static void Init() {
			UnityEngine.Debug.Log("[Tapdaq] Init: config loaded");
			Action handler = TDCallbacks.TapdaqConfigLoaded;
			if (handler != null) {
				handler();
			}
		}

		public static void OnApplicationPause(bool paused) {
		}

		public static void LoadRewardedVideo(string tag) {
			load(RewardAd, tag);
		}

		public static void LoadInterstitial(string tag) {
			load(InterstitialAd, tag);
		}

		public static void LoadVideo(string tag) {
			load(VideoAd, tag);
		}

		public static bool IsRewardedVideoReady(string tag) {
			return loaded.Contains(key(RewardAd, tag));
		}

		public static bool IsInterstitialReady(string tag) {
			return loaded.Contains(key(InterstitialAd, tag));
		}

		public static bool IsVideoReady(string tag) {
			return loaded.Contains(key(VideoAd, tag));
		}

		/// <summary>
		/// Watched to the end at once, then RewardVideoValidated with RewardValid true. The ad
		/// stays loaded (as if reloaded at once), so it can be shown again.
		/// </summary>
		public static void ShowRewardVideo(string tag) {
			if (!show(RewardAd, tag)) {
				return;
			}
			TDVideoReward reward = new TDVideoReward();
			reward.Tag = tag;
			Action<TDVideoReward> handler = TDCallbacks.RewardVideoValidated;
			if (handler != null) {
				handler(reward);
			}
		}

		public static void ShowInterstitial(string tag) {
			show(InterstitialAd, tag);
		}

		public static void ShowVideo(string tag) {
			show(VideoAd, tag);
		}

		static void load(string adType, string tag) {
			loaded.Add(key(adType, tag));
			UnityEngine.Debug.Log("[Tapdaq] loaded " + adType + " " + tag);
			Action<TDAdEvent> handler = TDCallbacks.AdAvailable;
			if (handler != null) {
				handler(new TDAdEvent(adType, tag));
			}
		}

		/// <summary>Showing an ad that is not loaded does nothing, as the SDK would show nothing.</summary>
		static bool show(string adType, string tag) {
			if (!loaded.Contains(key(adType, tag))) {
				UnityEngine.Debug.Log("[Tapdaq] not loaded, not shown: " + adType + " " + tag);
				return false;
			}
			Shown.Add(new TDAdEvent(adType, tag));
			UnityEngine.Debug.Log("[Tapdaq] shown " + adType + " " + tag);
			return true;
		}

		static string key(string adType, string tag) {
			return adType + "/" + tag;
		}
	}
}
