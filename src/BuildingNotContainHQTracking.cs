/*
 * Reports that the player's buildings lack an HQ. The attribute map uses the current player's name
 * as the key and the literal "player_tag" as the value.
 */
using System.Collections.Generic;
using Sfs2X.Logging;

public class BuildingNotContainHQTracking : BaseTrackingAdapter
{

	public BuildingNotContainHQTracking()
	{
		
	}

	public override string key {
		get {
			return "mybuilding_notcontain_HQ";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>() {
				{SmartFoxConnection.getMe().Name, "player_tag"}
			};
		}
	}
}
