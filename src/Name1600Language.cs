/// <summary>
/// Supplies the text "Skeleton". Only the English getter has a literal. The Spanish, Russian,
/// Italian, Chinese, Japanese, German, French and Vietnamese getters each return getEnglishText(),
/// so every language selection yields this same English word.
/// </summary>
public class Name1600Language : BaseLanguageAdapter
{
    public Name1600Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Skeleton"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
