/// <summary>
/// Supplies the text "Acolyte". The English getter holds the only literal, and the nine remaining
/// language getters each return getEnglishText(). Any language selection therefore returns this
/// identical English word, and one edit to the literal changes all ten outputs.
/// </summary>
public class Name2400Language : BaseLanguageAdapter
{
    public Name2400Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Acolyte"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
