/// <summary>
/// Gives the size word enormous as a fixed literal in each of twelve languages. The class has no
/// logic or state: the constructor is empty and every override returns its string directly. Any
/// change to a translation is therefore a change to one literal.
/// </summary>
public class EnormousLanguage : BaseLanguageAdapter {

	public EnormousLanguage () {
	}

	protected override string getEnglishText () { return "Enormous"; }

	protected override string getSpanishText () { return "Enorme"; }

	protected override string getRussianText () { return "Огромная"; }

	protected override string getItalianText () { return "Enorme"; }

	protected override string getChineseSimpleText () { return "巨大"; }

	protected override string getChineseTradText () { return "巨大"; }

    protected override string getJapaneseText () { return "イノーマス"; }

    protected override string getGermanText () { return "Gigantisch"; }

    protected override string getFrenchText () { return "Énorme"; }

	protected override string getVietNamText() { return "khổng lồ"; }

	protected override string getDutchText() { return "Gigantisch"; }

	protected override string getTurkishText() { return "Devasa"; }

}
