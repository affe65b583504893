/// <summary>
/// Language adapter whose English text is the label "Loyal Acolyte".
/// </summary>
public class ID12TraingCampLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Loyal Acolyte";
	}
}
