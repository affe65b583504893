/// <summary>
/// Gives the English label "Crest" through the shared language adapter.
/// </summary>
public class CrestTextLanuguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Crest";
	}
}
