/// <summary>
/// The English label for the part of a value that runes add.
/// </summary>
public class BonusFromRuneLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Bonus from runes";
	}
}
