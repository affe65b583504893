/// <summary>
/// Supplies the English description of an arrow volley fired at random enemies.
/// </summary>
public class Unit3600DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Shoots a volley of arrows at random enemies";
	}
}
