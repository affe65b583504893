/// <summary>
/// Gives the word for fire in twelve languages as fixed literals. The rune summon dialog uses it as
/// the label of tab 1. That tab lists runes found with gem types 101 to 103, and its description is
/// the attack bonus text.
/// </summary>
public class FireLanguage : BaseLanguageAdapter {

	public FireLanguage () {
	}

	protected override string getEnglishText () { return "Fire"; }

	protected override string getSpanishText () { return "Fuego"; }

	protected override string getRussianText () { return "Огонь"; }

	protected override string getItalianText () { return "Fuoco"; }

	protected override string getChineseSimpleText () { return "火"; }

	protected override string getChineseTradText () { return "火"; }

    protected override string getJapaneseText () { return "炎"; }

    protected override string getGermanText () { return "Feuer "; }

    protected override string getFrenchText () { return "Feu"; }

	protected override string getVietNamText() { return "Lửa"; }

	protected override string getDutchText() { return "Vuur "; }

	protected override string getTurkishText() { return "Ateş "; }

}
