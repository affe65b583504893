/// <summary>
/// Language adapter whose English text is the label "Dark Portal".
/// </summary>
public class Land810Language : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Dark Portal";
	}
}
