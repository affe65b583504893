/// <summary>
/// Language adapter whose English text is the label "Cursing Voodoo".
/// </summary>
public class ID11TraingCampLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Cursing Voodoo";
	}
}
