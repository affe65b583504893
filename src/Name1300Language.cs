/// <summary>
/// Supplies the text "Brute". The English getter holds the only literal, and the nine other
/// language overrides all return getEnglishText(). No real translation exists, so any language
/// selection returns this one English word, and editing the literal changes every language.
/// </summary>
public class Name1300Language : BaseLanguageAdapter
{
    public Name1300Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Brute"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
