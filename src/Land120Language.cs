/// <summary>
/// Language adapter whose English text is the land label "Training Camp".
/// </summary>
public class Land120Language : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Training Camp";
	}
}
