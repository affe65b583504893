/*
 * Logs a diamond-paid hero boost. The diamond amount is sent as an int, unlike the string form
 * used by the reinforce trackers.
 */
using System.Collections.Generic;

public class HeroBoostTracking : BaseTrackingAdapter
{
	private int diamond;
	private int level;
	public HeroBoostTracking (int diamond)
	{
		this.diamond = diamond;
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>() {
				{ "Diamond", diamond }
            };
        }
	}

	public override string key {
		get {
			return "Boost_Hero";
		}
	}
}
