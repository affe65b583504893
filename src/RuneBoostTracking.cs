/*
 * Logs a diamond-paid rune boost, sending the diamond amount as an int.
 */
using System.Collections.Generic;

public class RuneBoostTracking : BaseTrackingAdapter
{
	private int diamond;
	public RuneBoostTracking (int diamond)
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
			return "Boost_Rune";
        }
    }
}
