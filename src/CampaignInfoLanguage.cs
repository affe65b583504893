/// <summary>
/// Label before the campaign name, which the caller appends.
/// </summary>
public class CampaignInfoLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Campaign: ";
	}
}
