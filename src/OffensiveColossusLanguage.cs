/// <summary>
/// Language adapter whose English text is the name "Offensive Colossus".
/// </summary>
public class OffensiveColossusLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Offensive Colossus";
	}
}
