/*
 * Records a purchase. The constructor starts from the shared player_tag/lv dictionary and adds the
 * raw item id plus the method, type and last id that PaymentIDParser derives from it, and that one
 * dictionary goes to Facebook and Unity Analytics.
 */
using System.Collections.Generic;
using Facebook.Unity;
using GameAnalyticsSDK;

public class LanvonoPurchaseTracking : LanvonoBaseTracking {
	public LanvonoPurchaseTracking(string itemId){
		var p = new PaymentIDParser (itemId);
		eventData = LanvonoTrackingUtils.newParameterWithPlayerData ();
		eventData.Add ("id" , itemId);
		eventData.Add ("method" , p.paymentMethod);
		eventData.Add ("type" , p.paymentType);
		eventData.Add ("last_id" , p.lastId);
	}

	public string eventName{
		get { return "LANVONO_Purchase";}
	}

	public Dictionary<string , object> eventData{
		get;
		private set;
	}

	protected override void _facebookTrack () {
		// The 0 is Facebook's value-to-sum, so no price is attached to the event.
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
		return string.Format ("[LanvonoPurchaseTracking: eventName={0}, eventData={1}]" , eventName , LanvonoTrackingUtils.dictionary2String (eventData));
	}
}
