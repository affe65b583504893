/// <summary>
/// Supplies "Background" as the English text, through the getEnglishText override.
/// </summary>
public class BackgroundTextLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Background";
	}
}
