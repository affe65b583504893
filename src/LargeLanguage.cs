/// <summary>
/// Gives the size word large as a fixed string for each of the twelve languages. Like the other
/// adapters here, it keeps no state. A new instance can be created wherever the text is needed and
/// discarded afterwards.
/// </summary>
public class LargeLanguage : BaseLanguageAdapter {

	public LargeLanguage () {
	}

	protected override string getEnglishText () { return "Large"; }

	protected override string getSpanishText () { return "Grande"; }

	protected override string getRussianText () { return "Большая"; }

	protected override string getItalianText () { return "Grande"; }

	protected override string getChineseSimpleText () { return "大"; }

	protected override string getChineseTradText () { return "大"; }

    protected override string getJapaneseText () { return "ラージ"; }

    protected override string getGermanText () { return "Groß"; }

    protected override string getFrenchText () { return "Grande"; }

	protected override string getVietNamText() { return "Lớn"; }

	protected override string getDutchText() { return "Groot"; }

	protected override string getTurkishText() { return "Büyük"; }

}
