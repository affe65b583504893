/// <summary>
/// Supplies the English description of a gas mask that guards against poison.
/// </summary>
public class Unit2500DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "A gas mask protects it from poison";
	}
}
