/*
 * Reports a land whose black fortress was null, sending the current player's name and the land id.
 */
using System.Collections.Generic;

public class NullBlackFortressTracking : BaseTrackingAdapter {
    private int landId;
	public NullBlackFortressTracking (int landId)
	{
        this.landId = landId;
    }

    public override string key {
        get {
            return "null_black_fortress";
        }
    }

    public override Dictionary<string, object> dic {
        get {
            return new Dictionary<string, object>() {
                { "player_tag", SmartFoxConnection.getMe().Name },
                { "landid", landId }
            };
        }
    }
}
