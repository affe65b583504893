/// <summary>
/// Language adapter whose English text is the short label "Join".
/// </summary>
public class JoinLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Join";
	}
}
