/// <summary>
/// Supplies the English description of a spear wall skill that stops charging enemies.
/// </summary>
public class Unit1100DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Forms a wall of spears that holds back charging enemies";
	}
}
