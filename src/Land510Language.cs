/// <summary>
/// Language adapter whose English text is the land label "Invasion".
/// </summary>
public class Land510Language : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Invasion";
	}
}
