/// <summary>
/// Supplies the text "Voodoo". Only the English getter contains a literal. The Spanish, Russian,
/// Italian, Chinese, Japanese, German, French and Vietnamese overrides all return getEnglishText(),
/// so each language gets this same English word.
/// </summary>
public class Name2300Language : BaseLanguageAdapter
{
    public Name2300Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Voodoo"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
