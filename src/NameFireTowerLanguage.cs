/// <summary>
/// Language adapter whose English text is the name "Devastation Tower".
/// </summary>
public class NameFireTowerLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Devastation Tower";
	}
}
