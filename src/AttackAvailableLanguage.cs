/// <summary>
/// Supplies "Attacks Available" as the English text, through the getEnglishText override.
/// </summary>
public class AttackAvailableLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Attacks Available";
	}
}
