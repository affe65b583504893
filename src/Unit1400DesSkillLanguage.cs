/// <summary>
/// Supplies the English description of a skill that heals by the damage dealt.
/// </summary>
public class Unit1400DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Heals itself for part of the damage it deals";
	}
}
