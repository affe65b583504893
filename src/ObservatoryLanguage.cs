/// <summary>
/// Language adapter whose English text is the name "Observatory".
/// </summary>
public class ObservatoryLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Observatory";
	}
}
