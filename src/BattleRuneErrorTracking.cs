/*
 * Reports a rune id that a battle could not resolve, sending it as the "id" attribute of the
 * battle_rune_error custom event.
 */
using System.Collections.Generic;
using Sfs2X.Entities; 
using Sfs2X.Entities.Data;

public class BattleRuneErrorTracking : BaseTrackingAdapter {
    private string idRune;
	public BattleRuneErrorTracking (string idRune)
	{
        this.idRune = idRune;
    }

    public override string key {
        get {
            return "battle_rune_error";
        }
    }

    public override Dictionary<string, object> dic {
        get {
			return new Dictionary<string, object>() {
                { "id", idRune }
            };
        }
    }
}
