/*
 * Reports an unexpected oblivion remaining time, sending the seconds as a long attribute.
 */
using System.Collections.Generic;

public class OblivionTimeErrorTracking : BaseTrackingAdapter {
    private long remainTimeInSecond;
    public OblivionTimeErrorTracking(long remainTimeInSecond)
    {
        this.remainTimeInSecond = remainTimeInSecond;
    }

    public override string key {
        get {
            return "OblivionTimeErrorTracking";
        }
    }

    public override Dictionary<string, object> dic {
        get {
            return new Dictionary<string, object>() {
                { "RemainTimeInSecond", remainTimeInSecond }
            };
        }
    }
}
