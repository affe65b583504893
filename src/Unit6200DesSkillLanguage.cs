/// <summary>
/// Supplies the English description of chain lightning that jumps between enemies.
/// </summary>
public class Unit6200DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Strikes with chain lightning that jumps from one enemy to the next";
	}
}
