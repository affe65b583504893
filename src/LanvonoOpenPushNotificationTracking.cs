/*
 * Turns a push notification's extra data into a tracking event that keeps only the "type" entry.
 * The same eventData goes to Facebook and Unity Analytics, and GameAnalytics defers to the
 * inherited hook.
 */
using System.Collections.Generic;
using Facebook.Unity;
using GameAnalyticsSDK;

public class LanvonoOpenPushNotificationTracking : LanvonoBaseTracking {

	public LanvonoOpenPushNotificationTracking(Dictionary<string , object> additionalData){
		object temp;
		// A non-empty dictionary without a "type" key leaves eventData null too.
		if(additionalData != null && additionalData.Count > 0 && additionalData.TryGetValue("type" , out temp)) {
			eventData = new Dictionary<string , object>();
			eventData.Add("type" , temp );
		}
	}

	public string eventName{
		get { return "Open_Push_Notification";}
	}

	public Dictionary<string , object> eventData{
		get;
		private set;
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoOpenPushNotificationTracking: eventName={0}, eventData={1}]" , eventName , LanvonoTrackingUtils.dictionary2String (eventData));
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
}
