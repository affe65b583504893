/*
 * Logs a guest login per platform. The key is built from the enum name, giving "guest_on_android"
 * or "guest_on_ios", with no attributes.
 */
using System.Collections.Generic;

public class GuestPlatformTracking: BaseTrackingAdapter
{
    public enum Type{
		android,
		ios
	}

    private string platform;
	public GuestPlatformTracking (Type type)
	{
        platform = type.ToString();
    }

	public override string key {
		get {
			return "guest_on_"+platform;
        }
    }

    public override Dictionary<string, object> dic {
        get {
            return new Dictionary<string, object>();
        }
    }
}
