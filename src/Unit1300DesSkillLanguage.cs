/// <summary>
/// Supplies the English description of a berserk skill that raises the damage dealt.
/// </summary>
public class Unit1300DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Goes berserk and deals more damage";
	}
}
