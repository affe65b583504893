/// <summary>
/// Supplies the text "Meteor". The English getter is the only one holding a literal, and the nine
/// other language overrides return getEnglishText(). As a result, each supported language gets this
/// same English word, and changing the literal changes all ten results.
/// </summary>
public class Name200Language : BaseLanguageAdapter
{
    public Name200Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Meteor"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
