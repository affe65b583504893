/// <summary>
/// Language adapter whose English text is the name "Ice Tower".
/// </summary>
public class NameIceLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Ice Tower";
	}
}
