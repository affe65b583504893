/// <summary>
/// Supplies the English description of a spirit that curses enemy attack and raises its own damage.
/// </summary>
public class Unit2300DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Sends a cursing spirit through the enemy lines that weakens the attack of the enemies it hits and boosts its own damage";
	}
}
