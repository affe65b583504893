/// <summary>
/// Language adapter whose English text is the label "Boom Boom Bomber".
/// </summary>
public class ID13TraingCampLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Boom Boom Bomber";
	}
}
