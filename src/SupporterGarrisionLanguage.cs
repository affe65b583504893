/// <summary>
/// English label giving the supporter garrison building's display name.
/// </summary>
public class SupporterGarrisionLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Supporter Garrison";
	}
}
