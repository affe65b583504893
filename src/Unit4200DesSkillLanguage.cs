/// <summary>
/// Supplies the English description of axes thrown at enemies from a distance.
/// </summary>
public class Unit4200DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Throws axes at enemies from a distance";
	}
}
