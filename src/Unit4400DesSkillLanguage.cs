/// <summary>
/// Supplies the English description of one last charge made before the unit falls.
/// </summary>
public class Unit4400DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Makes one last charge before it falls";
	}
}
