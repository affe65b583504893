/// <summary>
/// Language adapter whose English text is the name "Cannon Tower".
/// </summary>
public class NameCannonLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Cannon Tower";
	}
}
