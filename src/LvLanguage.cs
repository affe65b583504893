/// <summary>
/// Level prefix: the callers append the number, e.g. "Lv.5".
/// </summary>
public class LvLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Lv.";
	}
}
