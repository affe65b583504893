/// <summary>
/// Supplies "Wheat Field" as this adapter's English text through getEnglishText.
/// </summary>
public class WheatFieldLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Wheat Field";
	}
}
