/// <summary>
/// Supplies the text "Ghoul". Only getEnglishText contains a literal. The Spanish, Russian,
/// Italian, simplified and traditional Chinese, Japanese, German, French and Vietnamese getters all
/// return getEnglishText(), so each language gets the same English string.
/// </summary>
public class Name1400Language : BaseLanguageAdapter
{
    public Name1400Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Ghoul"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
