/// <summary>
/// Supplies the English word marking something as required.
/// </summary>
public class RequiredLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Required";
	}
}
