/// <summary>
/// Supplies the English word for a cancel label.
/// </summary>
public class CancelLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Cancel";
	}
}
