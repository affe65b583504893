/*
 * Logs a diamond-paid instant hero action, sending the diamond amount and item id as int
 * attributes.
 */
using System.Collections.Generic;

public class HeroInstantTracking : BaseTrackingAdapter
{
	private int diamond;
	private int itemId;
	private int level;
	public HeroInstantTracking (int diamond, int itemId)
	{
        this.diamond = diamond;
		this.itemId = itemId;
	}

	public override Dictionary<string, object> dic {
		get {
            return new Dictionary<string, object>() {
				{ "Diamond", diamond },
				{ "ItemId_", itemId }
            };
        }
	}

	public override string key {
		get {
			return "Instant_Hero";
		}
	}
}
