/// <summary>
/// Language adapter whose English text is the name "Magic Gate".
/// </summary>
public class NameMagicGateLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Magic Gate";
	}
}
