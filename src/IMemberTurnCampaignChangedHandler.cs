/// <summary>
/// Hears ClanCampaignManager when the player's campaign attacks left change.
/// </summary>
public interface IMemberTurnCampaignChangedHandler {
	void OnMemberTurnChanged(string playerTag, int memberTurn);
}
