/// <summary>
/// Supplies "Gunship" as the English name of the spell-carrying ship.
/// </summary>
public class GunshipLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Gunship";
	}
}
