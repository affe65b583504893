/*
 * Logs a food purchase made with diamonds as a custom event with no attributes.
 */
using System.Collections.Generic;
using Fabric.Answers;

public class BuyFoodByDiamondTracking : BaseTrackingAdapter
{
	public BuyFoodByDiamondTracking ()
	{
	}

	public override string key {
		get {
			return "buy_food_by_diamond";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object> ();
		}
	}
}
