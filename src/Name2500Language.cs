/// <summary>
/// Supplies the two-word text "Desert Gunner". Only getEnglishText holds a literal. The Spanish,
/// Russian, Italian, Chinese, Japanese, German, French and Vietnamese getters each return
/// getEnglishText(), so every language gets this same English phrase, and editing it changes all
/// ten.
/// </summary>
public class Name2500Language : BaseLanguageAdapter
{
    public Name2500Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Desert Gunner"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
