/// <summary>
/// The reward of the clan's last clan war (the user variable "war_reward"), to claim. The ship that brought it goes away once it is claimed.
/// </summary>
public class ClanWarRewardDialog : CampaignRewardDialog {
	protected override string claimCommand {
		get { return "claim_clanwar_reward"; }
	}
}
