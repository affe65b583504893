/// <summary>
/// Supplies the English description of a wolf bite that adds extra damage.
/// </summary>
public class Unit4300DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "The savage bite of its wolf adds extra damage";
	}
}
