/// <summary>
/// Supplies the English description of a fearless mask skill that raises damage.
/// </summary>
public class Unit1500DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Wears a mad mask that makes it fight without fear, dealing more damage";
	}
}
