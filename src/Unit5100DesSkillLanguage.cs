/// <summary>
/// Supplies the English description of a sturdy, high-health gate that holds enemies back.
/// </summary>
public class Unit5100DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "A strong gate with high health that holds the enemies back";
	}
}
