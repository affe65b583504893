/// <summary>
/// Supplies the text "Wizard". The English getter holds the only literal, and each of the nine
/// other language getters returns getEnglishText(). No language has its own wording, so any
/// selection returns this one English word, and editing it updates all ten.
/// </summary>
public class Name2200Language : BaseLanguageAdapter
{
    public Name2200Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "Wizard"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
