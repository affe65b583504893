/// <summary>
/// Supplies the English description of a skill that revives the unit once.
/// </summary>
public class Unit1600DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Rises again once after being killed";
	}
}
