/// <summary>
/// Supplies "Forge" as the English text of the forge's name.
/// </summary>
public class ForgeLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Forge";
	}
}
