/*
 * Describes a player login as a three-entry dictionary built once in the constructor and sent
 * under the name "Login" to Facebook and Unity Analytics, while the GameAnalytics hook just defers
 * to the inherited behaviour.
 */
using System.Collections.Generic;
using Facebook.Unity;
using GameAnalyticsSDK;

public class LanvonoLoginTracking : LanvonoBaseTracking{
	public LanvonoLoginTracking(string playerTag , string loginType , bool isNewUser){
		// Example: ("#A1", "guest", true) gives player_tag="#A1", type="guest" and
		// is_new_user=true.
		eventData = new Dictionary<string, object> ();
		eventData.Add ("player_tag", playerTag);
		eventData.Add ("type", loginType);
		eventData.Add ("is_new_user" , isNewUser);
	}

	public string eventName{
		get { return "Login"; }
	}

	public Dictionary<string , object> eventData{
		get;
		private set;
	}

	protected override void _facebookTrack ()
	{
		FB.LogAppEvent (eventName , 0 , eventData);
	}

	protected override void _gameAnalyticTrack ()
	{
		base._gameAnalyticTrack ();
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent (eventName , eventData);
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoLoginTracking: eventName={0}, eventData={1}]" , eventName , LanvonoTrackingUtils.dictionary2String (eventData));
	}
}
