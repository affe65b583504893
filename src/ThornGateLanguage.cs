/// <summary>
/// English label giving the thorn gate building's display name.
/// </summary>
public class ThornGateLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Thorn Gate";
	}
}
