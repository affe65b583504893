/*
 * Logs that the OneSignal user was null, with no attributes.
 */
using System.Collections.Generic;

public class OneSignalUserNullTracking : BaseTrackingAdapter
{
	public OneSignalUserNullTracking()
	{
		
	}

	public override string key {
		get {
			return "one_signal_user_null";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object> ();
		}
	}

}
