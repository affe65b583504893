/// <summary>
/// Language adapter whose English text is the label "Sky Pirate Portal".
/// </summary>
public class Land430Language : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Sky Pirate Portal";
	}
}
