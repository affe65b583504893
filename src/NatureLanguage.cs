/// <summary>
/// Gives the word for nature in twelve languages, with one literal per override. The rune summon
/// dialog labels tab 3 with it. Selecting that tab lists runes whose gem type is 301, 302 or 303
/// and shows the green health bonus description.
/// </summary>
public class NatureLanguage : BaseLanguageAdapter {

	public NatureLanguage () {
	}

	protected override string getEnglishText () { return "Nature"; }

	protected override string getSpanishText () { return "Naturaleza"; }

	protected override string getRussianText () { return "Природа"; }

	protected override string getItalianText () { return "Natura"; }

	protected override string getChineseSimpleText () { return "自然"; }

	protected override string getChineseTradText () { return "自然"; }

    protected override string getJapaneseText () { return "緑"; }

    protected override string getGermanText () { return "Natur"; }

    protected override string getFrenchText () { return "Nature"; }

	protected override string getVietNamText() { return "Thiên nhiên"; }

	protected override string getDutchText() { return "Natuur"; }

	protected override string getTurkishText() { return "Doğa "; }

}
