/// <summary>
/// Localized "Vanguard" label. Each override returns the fixed text for one of the twelve supported
/// languages.
/// </summary>
public class VanguardLanguage : BaseLanguageAdapter {

	public VanguardLanguage () {
	}

	/// <summary>
	/// The German and Dutch overrides also return the English word, so all three languages show the
	/// same label.
	/// </summary>
	protected override string getEnglishText () { return "Vanguard"; }

	protected override string getSpanishText () { return "vanguardia"; }

	protected override string getRussianText () { return "авангарда"; }

	protected override string getItalianText () { return "Avanguardia"; }

	protected override string getChineseSimpleText () { return "先锋"; }

	protected override string getChineseTradText () { return "先鋒"; }

    protected override string getJapaneseText () { return "前衛部隊"; }

    protected override string getGermanText () { return "Vanguard"; }

    protected override string getFrenchText () { return "Avant-garde"; }

	protected override string getVietNamText() { return "Bộ binh"; }

	protected override string getDutchText() { return "Vanguard"; }

	protected override string getTurkishText() { return "Öncü"; }

}
