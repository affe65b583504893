/// <summary>
/// Supplies the two-word text "Desert Robber". The English getter holds the only literal, and the
/// remaining nine language getters each return getEnglishText(). Every supported language therefore
/// receives this same English phrase, and one edit to the literal updates all ten.
/// </summary>
public class Name1500Language : BaseLanguageAdapter
{
    public Name1500Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Desert Robber"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
