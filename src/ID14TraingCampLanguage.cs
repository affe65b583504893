/// <summary>
/// Language adapter whose English text is the label "Poison Hurler".
/// </summary>
public class ID14TraingCampLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Poison Hurler";
	}
}
