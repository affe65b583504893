/// <summary>
/// Gives the English prompt that asks the player to pick a campaign.
/// </summary>
public class SelectCampaignToStartLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Select a campaign to start";
	}
}
