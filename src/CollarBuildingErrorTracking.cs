/*
 * Reports a building error by sending the given error text as the "err" attribute of a fixed
 * custom event.
 */
using System.Collections.Generic;

public class CollarBuildingErrorTracking : BaseTrackingAdapter
{
    private string error;
	public CollarBuildingErrorTracking (string error)
	{
        this.error = error;
    }

	public override Dictionary<string, object> dic {
		get {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("err", error);
            return dic;    
        }
	}

	public override string key {
		get {
			return "collar_building_err";
		}
	}
}
