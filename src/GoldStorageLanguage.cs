/// <summary>
/// Supplies "Gold Storage" as the English name of the gold storage.
/// </summary>
public class GoldStorageLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Gold Storage";
	}
}
