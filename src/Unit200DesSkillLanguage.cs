/// <summary>
/// Supplies the English description of a meteor skill that hits every enemy there.
/// </summary>
public class Unit200DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Calls down a meteor that damages every enemy where it lands";
	}
}
