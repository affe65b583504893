/// <summary>
/// Returns "Defensive Colossus" from getEnglishText. Every other override, from Spanish to
/// Vietnamese, delegates to that method, so the ten language slots yield one identical English
/// string. Changing the single literal updates the label everywhere.
/// </summary>
public class DefensiveColossusLanguage : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Defensive Colossus";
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
