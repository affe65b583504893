/// <summary>
/// Supplies the English description of a piercing row blast that loses damage per enemy.
/// </summary>
public class Unit6400DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Fires a piercing blast along a row of enemies, dealing less damage to each enemy it passes";
	}
}
