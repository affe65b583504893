using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Analytics of the rewarded videos: a video shown, a reward validated, and how many rewards the
/// player has had on the current day (counted in PlayerPrefs).
/// </summary>
public class ViewAdvertisingTracking {
	private const string DAY_KEY = "view_ads_day";
	private const string COUNT_KEY = "view_ads_count";

	public void trackViewAds() {
		log("view_ads", null);
	}

	public void trackRewardFromAds() {
		log("reward_from_ads", null);
	}

	public void trackingViewAdsPerDay() {
		string today = GameUtils.parseDateTime(GameUtils.getCurrentTimeJava()).ToString("yyyy-MM-dd");
		int count = today.Equals(PlayerPrefs.GetString(DAY_KEY, string.Empty)) ? PlayerPrefs.GetInt(COUNT_KEY, 0) + 1 : 1;
		PlayerPrefs.SetString(DAY_KEY, today);
		PlayerPrefs.SetInt(COUNT_KEY, count);
		log("view_ads_per_day", count);
	}

	private void log(string key, object count) {
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("level", SmartFoxConnection.playerLevel);
		if (count != null) {
			dic.Add("count", count);
		}
		Fabric.Answers.Answers.LogCustom(key, dic);
	}
}
