/*
 * Captures a login failure's code and message at construction and packs them into one parameter
 * dictionary. Both service overrides send that same dictionary under a fixed event name, and
 * ToString reports the two raw fields.
 */
using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// Sends a failed login to Facebook and Unity Analytics; GameAnalytics is left to whatever
/// LanvonoBaseTracking does by default.
/// </summary>
public class LanvonoLogInFailTracking : LanvonoBaseTracking{
	public LanvonoLogInFailTracking(int code , string msg){
		errorCode = code;
		message = msg;
		parameters = new Dictionary<string , object> ();
		parameters.Add ("error_code" , errorCode);
		parameters.Add ("message" , msg);
	}

	public int errorCode {
		get;
		private set;
	}

	public string message {
		get;
		private set;
	}

	public string eventName{
		get { return "LanvonoLoginFail"; }
	}

	public Dictionary<string , object> parameters{
		get;
		private set;
	}

	protected override void _facebookTrack ()
	{
		// The 0 is Facebook's value-to-sum argument, so the event carries no numeric value.
		FB.LogAppEvent (eventName , 0 , parameters);
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent (eventName , parameters);
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoLogInFailTracking: errorCode={0}, message={1}]" , errorCode , message);
	}
}
