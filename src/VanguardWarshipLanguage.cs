/// <summary>
/// Supplies "Vanguard Warship" as this adapter's English text through getEnglishText.
/// </summary>
public class VanguardWarshipLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Vanguard Warship";
	}
}
