/// <summary>
/// Supplies the English description of a shield skill that blocks part of incoming damage.
/// </summary>
public class Unit1200DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Blocks part of the incoming damage with a strong shield";
	}
}
