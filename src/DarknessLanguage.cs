/// <summary>
/// Gives the word for darkness in twelve languages, and each override returns a fixed literal. The
/// rune summon dialog writes its getText result onto the fourth tab's label. Selecting that tab
/// lists runes from gem types 401 to 403 and shows the purple armor bonus text.
/// </summary>
public class DarknessLanguage : BaseLanguageAdapter {

	public DarknessLanguage () {
	}

	protected override string getEnglishText () { return "Darkness"; }

	protected override string getSpanishText () { return "Oscuridad"; }

	protected override string getRussianText () { return "Сумрак"; }

	protected override string getItalianText () { return "Oscurità"; }

	protected override string getChineseSimpleText () { return "黑暗"; }

	protected override string getChineseTradText () { return "黑暗"; }

    protected override string getJapaneseText () { return "闇"; }

    protected override string getGermanText () { return "Dunkelheit"; }

    protected override string getFrenchText () { return "Ténèbres"; }

	protected override string getVietNamText() { return "Bóng đêm"; }

	protected override string getDutchText() { return "Duisternis"; }

	protected override string getTurkishText() { return "Karanlık"; }

}
