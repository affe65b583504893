/// <summary>
/// Supplies the English description of an ice barrage launched every third turn.
/// </summary>
public class Unit6300DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Every third turn, launches a barrage of ice at random enemies";
	}
}
