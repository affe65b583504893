/// <summary>
/// Gives the word for ice in twelve languages, and each override returns a literal. The rune summon
/// dialog uses it as the label of tab 2. That tab's runes come from gem types 201 to 203, and its
/// description is the blue shield text.
/// </summary>
public class IceLanguage : BaseLanguageAdapter {

	public IceLanguage () {
	}

	protected override string getEnglishText () { return "Ice"; }

	protected override string getSpanishText () { return "Hielo"; }

	protected override string getRussianText () { return "Лёд"; }

	protected override string getItalianText () { return "Ghiaccio"; }

	protected override string getChineseSimpleText () { return "冰"; }

	protected override string getChineseTradText () { return "冰"; }

    protected override string getJapaneseText () { return "氷"; }

    protected override string getGermanText () { return "Eis"; }

    protected override string getFrenchText () { return "Glace"; }

	protected override string getVietNamText() { return "Băng"; }

	protected override string getDutchText() { return "Ijs"; }

	protected override string getTurkishText() { return "Buz "; }

}
