/// <summary>
/// Language adapter whose English text is the button label "Join Clan".
/// </summary>
public class JoinClanLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Join Clan";
	}
}
