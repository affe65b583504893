/// <summary>
/// Supplies the text "Genie". The English getter holds the only literal, and the nine other
/// language overrides all return getEnglishText(). As a result, every supported language receives
/// this same English word, and one change to the literal updates all ten.
/// </summary>
public class Name2600Language : BaseLanguageAdapter
{
    public Name2600Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Genie"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
