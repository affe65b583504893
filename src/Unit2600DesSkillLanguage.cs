/// <summary>
/// Supplies the English description of a double shot on every other turn.
/// </summary>
public class Unit2600DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Fires two shots every other turn";
	}
}
