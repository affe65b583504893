/// <summary>
/// Supplies "Claim" as the English text for the base language adapter.
/// </summary>
public class ClaimLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Claim";
	}
}
