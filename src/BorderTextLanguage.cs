/// <summary>
/// Supplies the English word used for a border label.
/// </summary>
public class BorderTextLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Border";
	}
}
