/*
 * Reports a battle constant that could not be found. The missing key's name is sent as the
 * "missing_key" attribute of the battle_constant_error custom event.
 */
using System.Collections.Generic;
using Sfs2X.Entities; 
using Sfs2X.Entities.Data;

public class BattleContstantErrorTracking : BaseTrackingAdapter {
    private string missing_key;
	public BattleContstantErrorTracking (string missing_key)
	{
        this.missing_key = missing_key;
	}

    public override string key {
        get {
            return "battle_constant_error";
        }
    }

    public override Dictionary<string, object> dic {
        get {
			return new Dictionary<string, object>() {
                { "missing_key", missing_key }
            };
        }
    }
}
