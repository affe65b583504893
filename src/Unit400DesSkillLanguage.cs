/// <summary>
/// Supplies the English description of a blessing that makes your troops stronger.
/// </summary>
public class Unit400DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Blesses your troops, making them stronger in battle";
	}
}
