/// <summary>
/// English label giving the supporter warship building's display name.
/// </summary>
public class SupporterWarshipLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Supporter Warship";
	}
}
