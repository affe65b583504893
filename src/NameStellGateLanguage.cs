/// <summary>
/// Language adapter whose English text is the name "Steel Gate".
/// </summary>
public class NameStellGateLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Steel Gate";
	}
}
