/// <summary>
/// Gives the label for build time as one literal string per language, with twelve overrides from
/// English to Turkish. The class holds no state and its constructor does nothing. A fresh instance
/// can therefore be created wherever the label is needed, the same way the dialogs here create
/// other adapters inline.
/// </summary>
public class BuildTimeLanguage : BaseLanguageAdapter {

	public BuildTimeLanguage () {
	}

	protected override string getEnglishText () { return "Build Time"; }

	protected override string getSpanishText () { return "Momento de construir"; }

	protected override string getRussianText () { return "Время создания"; }

	protected override string getItalianText () { return "Tempo di Costruzione"; }

	protected override string getChineseSimpleText () { return "建立时间"; }

	protected override string getChineseTradText () { return "建立時間"; }

    protected override string getJapaneseText () { return "構築時間"; }

    protected override string getGermanText () { return "Bauzeit"; }

    protected override string getFrenchText () { return "Temps de construction"; }

	protected override string getVietNamText() { return "Thời gian tạo"; }

	protected override string getDutchText() { return "Bouwtijd"; }

	protected override string getTurkishText() { return "İnşa Süresi"; }

}
