/// <summary>
/// Supplies the phrase "Food cost reduction". Only the English getter contains a literal. The
/// Spanish, Russian, Italian, Chinese, Japanese, German, French and Vietnamese getters each return
/// getEnglishText(), so every language shows this same English phrase, and one edit changes all
/// ten.
/// </summary>
public class Name300Language : BaseLanguageAdapter
{
    public Name300Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Food cost reduction"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
