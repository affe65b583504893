/// <summary>
/// Supplies the text "Lightning". Only getEnglishText holds a literal, and the nine other language
/// getters all return getEnglishText(), so every supported language gets the same English string.
/// Editing that one literal therefore changes all ten outputs together.
/// </summary>
public class Name100Language : BaseLanguageAdapter
{
    public Name100Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Lightning"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
