/// <summary>
/// Supplies the English description of a piercing magic ball that loses damage per enemy.
/// </summary>
public class Unit2200DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Fires a magic ball that pierces through several enemies, dealing less damage to each enemy it passes";
	}
}
