/// <summary>
/// Hears ClanCampaignManager when the clan's running campaign changes (campaignId 0: none).
/// </summary>
public interface ICampaignIdChangedHandler {
	void OnCampaignIdChanged();
}
