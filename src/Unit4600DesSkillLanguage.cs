/// <summary>
/// Supplies the English description of a sting that weakens the enemy it hits.
/// </summary>
public class Unit4600DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Its sting weakens the enemy it hits";
	}
}
