/// <summary>
/// Language adapter whose English text is the name "Thorn Gate".
/// </summary>
public class NameThornGateLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Thorn Gate";
	}
}
