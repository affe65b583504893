/// <summary>
/// Language adapter whose English text is the label "Vengeful Nemesis".
/// </summary>
public class ID16TraingCampLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Vengeful Nemesis";
	}
}
