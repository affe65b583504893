/// <summary>
/// Language adapter whose English text is the label "Bloodthirsty Ghoul".
/// </summary>
public class ID10TraingCampLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Bloodthirsty Ghoul";
	}
}
