/*
 * Reports a network message that arrived with a null part. The enum name of the null part is sent
 * as "err".
 */
using System.Collections.Generic;

public class NetworkErrorTracking:BaseTrackingAdapter
{
    public enum Type{
        event_null,
        params_null,
        cmd_null,
        object_null
    }
    private string type;
	public NetworkErrorTracking (Type type)
	{
        this.type = type.ToString();
    }

	public override string key {
		get {
			return "network_err";
        }
    }

    public override Dictionary<string, object> dic {
        get {
            return new Dictionary<string, object>() {
                { "err", type }
            };
        }
    }
}
