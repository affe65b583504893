/// <summary>
/// Supplies "Vault" as this adapter's English text through the getEnglishText override.
/// </summary>
public class VaultLangauge : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Vault";
	}
}
