/// <summary>
/// Supplies the English description of a gate that regains health during battle.
/// </summary>
public class Unit5400DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "A miracle gate that restores its health during battle";
	}
}
