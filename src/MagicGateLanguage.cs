/// <summary>
/// Language adapter whose English text is the label "Magic Gate".
/// </summary>
public class MagicGateLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Magic Gate";
	}
}
