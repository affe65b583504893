/// <summary>
/// Supplies the English description of an aimed shot dealing heavy single-target damage.
/// </summary>
public class Unit3100DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Takes careful aim to deal deadly damage to a single enemy";
	}
}
