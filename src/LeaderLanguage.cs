/// <summary>
/// Role name put into the middle of NoteClanDemoteLanguage's sentence, so lowercase.
/// </summary>
public class LeaderLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "leader";
	}
}
