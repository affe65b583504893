/// <summary>
/// Supplies the English description of a chance for shots of pure, armor-ignoring damage.
/// </summary>
public class Unit2100DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Each shot has a chance to deal pure damage that ignores armor";
	}
}
