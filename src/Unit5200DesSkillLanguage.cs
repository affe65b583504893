/// <summary>
/// Supplies the English description of reflecting part of the damage back at attackers.
/// </summary>
public class Unit5200DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Reflects part of the damage back to the enemies that attack it";
	}
}
