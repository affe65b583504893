/// <summary>
/// Gives the word for reclaim as a fixed literal per language. This class overrides ten languages,
/// from English to Turkish. Vietnamese and Dutch are not overridden here, so for those the
/// inherited base adapter members apply.
/// </summary>
public class ReclaimLanguage : BaseLanguageAdapter {

	public ReclaimLanguage () {
	}

	protected override string getEnglishText () { return "Reclaim"; }

	protected override string getSpanishText () { return "Reclamar"; }

	protected override string getRussianText () { return "Переделать"; }

	protected override string getItalianText () { return "Rivendica"; }

	protected override string getChineseSimpleText () { return "回收"; }

	protected override string getChineseTradText () { return "回收"; }

    protected override string getJapaneseText () { return "再利用する"; }

    protected override string getGermanText () { return "Wiederverwerten"; }

    protected override string getFrenchText () { return "Récupérer"; }

	protected override string getTurkishText() { return "Geri al"; }

}
