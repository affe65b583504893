/// <summary>
/// Supplies the text "Gunner". Only getEnglishText returns a literal. The Spanish, Russian,
/// Italian, both Chinese variants, Japanese, German, French and Vietnamese getters all return
/// getEnglishText(), so every language receives the identical English string.
/// </summary>
public class Name2100Language : BaseLanguageAdapter
{
    public Name2100Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Gunner"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
