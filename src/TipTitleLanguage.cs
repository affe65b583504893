/// <summary>
/// English title text shown above the list of tips.
/// </summary>
public class TipTitleLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Tips";
	}
}
