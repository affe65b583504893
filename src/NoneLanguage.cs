/// <summary>
/// Language adapter whose English text is the placeholder word "None".
/// </summary>
public class NoneLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "None";
	}
}
