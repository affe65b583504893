/// <summary>
/// Language adapter whose English text is the land label "Ruins".
/// </summary>
public class Land710Language : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Ruins";
	}
}
