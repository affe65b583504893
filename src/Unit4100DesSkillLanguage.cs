/// <summary>
/// Supplies the English description of thick armor that cuts ranged attack damage.
/// </summary>
public class Unit4100DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Thick armor reduces the damage taken from ranged attacks";
	}
}
