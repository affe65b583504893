/*
 * Logs that the player opened a push notification, as a custom event with no attributes.
 */
using System.Collections.Generic;

public class OpenPushNotificationTracking : BaseTrackingAdapter
{
	public OpenPushNotificationTracking()
	{
		
	}

	public override string key {
		get {
			return "open_push_notification_message";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object> ();
		}
	}
}
