/*
 * Records the start of a campaign by adding campaign_id and members to the shared player_tag/lv
 * dictionary. That dictionary is sent under "StartCampaign" to Facebook and Unity Analytics, and
 * GameAnalytics defers to the inherited hook.
 */
using System.Collections.Generic;
using Facebook.Unity;
using GameAnalyticsSDK;

public class LanvonoStartCampaignTracking : LanvonoBaseTracking {
	public LanvonoStartCampaignTracking(int campaignId , int members){
		// Example: (7, 3) yields player_tag, lv, campaign_id=7 and members=3.
		eventData = LanvonoTrackingUtils.newParameterWithPlayerData ();
		eventData.Add ("campaign_id" , campaignId);
		eventData.Add ("members" , members);
	}

	public string eventName{
		get { return "StartCampaign";}
	}

	public Dictionary<string , object> eventData{
		get;
		private set;
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoStartCampaignTracking: eventName={0}, eventData={1}]" , eventName , LanvonoTrackingUtils.dictionary2String (eventData));
	}

	protected override void _facebookTrack ()
	{
		FB.LogAppEvent (eventName , 0 , eventData);
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent (eventName , eventData);
	}

	protected override void _gameAnalyticTrack ()
	{
		base._gameAnalyticTrack ();
	}
}
