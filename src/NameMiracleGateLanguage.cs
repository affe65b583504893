/// <summary>
/// Language adapter whose English text is the name "Miracle Gate".
/// </summary>
public class NameMiracleGateLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Miracle Gate";
	}
}
