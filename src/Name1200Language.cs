/// <summary>
/// Supplies the text "Guardian". Only the English getter holds a literal. The Spanish, Russian,
/// Italian, Chinese, Japanese, German, French and Vietnamese getters each return getEnglishText(),
/// so any language selection yields the same English word.
/// </summary>
public class Name1200Language : BaseLanguageAdapter
{
    public Name1200Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Guardian"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
