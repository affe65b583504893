/*
 * Records the start of a clan war as the shared player_tag/lv dictionary plus clanwar_id, sent
 * under "StartClanWar" to Facebook and Unity Analytics. It overrides no GameAnalytics hook, so the
 * inherited one applies.
 */
using System.Collections.Generic;
using Facebook.Unity;
using GameAnalyticsSDK;

public class LanvonoStartClanWarTracking : LanvonoBaseTracking {
	public LanvonoStartClanWarTracking(int clanwar_id){
		eventData = LanvonoTrackingUtils.newParameterWithPlayerData ();
		eventData.Add ("clanwar_id" , clanwar_id);
	}
		
	public string eventName{
		get { return "StartClanWar";}
	}

	public Dictionary<string , object> eventData{
		get;
		private set;
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoStartClanWarTracking: eventName={0}, eventData={1}]" , eventName , LanvonoTrackingUtils.dictionary2String (eventData));
	}

	protected override void _facebookTrack ()
	{
		FB.LogAppEvent (eventName , 0 , eventData);
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent (eventName , eventData);
	}
}
