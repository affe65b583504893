/// <summary>
/// Supplies "Hero Altar" as the English name of the hero's building.
/// </summary>
public class HeroAltarLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Hero Altar";
	}
}
