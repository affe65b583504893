/// <summary>
/// Supplies "Accept" as the English text, through the getEnglishText override.
/// </summary>
public class AcceptLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Accept";
	}
}
