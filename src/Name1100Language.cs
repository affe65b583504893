/// <summary>
/// Supplies the text "Pikemen". The English getter is the only one with a literal, and Spanish,
/// Russian, Italian, both Chinese, Japanese, German, French and Vietnamese all return
/// getEnglishText(). All ten languages therefore show this same English word.
/// </summary>
public class Name1100Language : BaseLanguageAdapter
{
    public Name1100Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Pikemen"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
