/// <summary>
/// Provides "Cavalry Warship" as the English label. All nine remaining language overrides call
/// getEnglishText, so every language returns exactly that English string. A localized name would
/// mean giving the relevant override its own return value.
/// </summary>
public class CavalryWarshipLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Cavalry Warship";
	}

	protected override string getSpanishText() {
		return getEnglishText ();
	}

	protected override string getRussianText() {
		return getEnglishText ();
	}

	protected override string getItalianText() {
		return getEnglishText ();
	}

	protected override string getChineseSimpleText() {
		return getEnglishText ();
	}

	protected override string getChineseTradText() {
		return getEnglishText ();
	}

	protected override string getJapaneseText() {
		return getEnglishText ();
	}

	protected override string getGermanText() {
		return getEnglishText ();
	}

	protected override string getFrenchText() {
		return getEnglishText ();
	}

	protected override string getVietNamText() {
		return getEnglishText ();
	}
}
