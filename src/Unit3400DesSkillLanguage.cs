/// <summary>
/// Supplies the English description of a poison cloud that deals damage over time.
/// </summary>
public class Unit3400DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Hurls a poison cloud that damages enemies over time";
	}
}
