/// <summary>
/// Language adapter whose English text is the button label "OK".
/// </summary>
public class OkLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "OK";
	}
}
