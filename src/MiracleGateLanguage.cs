/// <summary>
/// Language adapter whose English text is the label "Miracle Gate".
/// </summary>
public class MiracleGateLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Miracle Gate";
	}
}
