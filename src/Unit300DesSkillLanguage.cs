/// <summary>
/// Supplies the English description of a skill that lowers your troops' food cost.
/// </summary>
public class Unit300DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Reduces the food cost of your troops";
	}
}
