/// <summary>
/// Supplies the English description of a chance at a headshot for bonus damage.
/// </summary>
public class Unit3200DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Has a chance to land a headshot for extra damage";
	}
}
