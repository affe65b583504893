/// <summary>
/// Language adapter whose English text is the label "Savage Raider".
/// </summary>
public class ID15TraingCampLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Savage Raider";
	}
}
