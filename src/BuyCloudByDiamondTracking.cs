/*
 * Logs a cloud purchase paid with diamonds, sending the diamond amount as a string attribute.
 */
using System.Collections.Generic;

public class BuyCloudByDiamondTracking : BaseTrackingAdapter
{
	private int diamond;
	public BuyCloudByDiamondTracking (int diamond)
	{
		this.diamond= diamond;
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>() {
				{ "Diamond", diamond.ToString () }
			};
		}
	}

	public override string key {
		get {
			return "Buy_Cloud_By_Diamond";
		}
	}
}
