/*
 * Builds a tracking event keyed "Spend_Diamond" whose one parameter, "Type", is the name of the
 * spend type given at construction.
 */
using System.Collections.Generic;

/// <summary>
/// Logs what the player spent diamonds on.
/// </summary>
public class TrackingSpendDiamond : BaseTrackingAdapter
{
	private SpendDiamondType type;
	public TrackingSpendDiamond (SpendDiamondType type)
	{
		this.type = type;
	}

	public override Dictionary<string, object> dic {
		get {
			// A new dictionary is built on each read.
			return new Dictionary<string, object>() {
				{ "Type", type.ToString () }
			};
		}
	}

	public override string key {
		get {
			return "Spend_Diamond";
		}
	}
}
