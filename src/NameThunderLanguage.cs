/// <summary>
/// Language adapter whose English text is the name "Thunder Tower".
/// </summary>
public class NameThunderLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Thunder Tower";
	}
}
