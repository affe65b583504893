/// <summary>
/// Language adapter whose English text states that taking the capital wins the campaign.
/// </summary>
public class NoteWinCapitalWinCampaignLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Win the capital to win the campaign";
	}
}
