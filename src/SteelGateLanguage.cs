/// <summary>
/// English label giving the steel gate building's display name.
/// </summary>
public class SteelGateLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Steel Gate";
	}
}
