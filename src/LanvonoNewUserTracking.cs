/*
 * Reports a new-user event by name alone, with no parameter dictionary, so Facebook and Unity
 * Analytics receive only "New_User" and GameAnalytics uses the inherited hook.
 */
using Facebook.Unity;
using GameAnalyticsSDK;


public class LanvonoNewUserTracking : LanvonoBaseTracking {
	public LanvonoNewUserTracking(){
	}

	public string eventName{
		get { return "New_User"; }
	}

	protected override void _facebookTrack ()
	{
		FB.LogAppEvent (eventName);
	}

	protected override void _gameAnalyticTrack ()
	{
		base._gameAnalyticTrack ();
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent (eventName);
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoNewUserTracking: eventName={0}]" , eventName);
	}
}
