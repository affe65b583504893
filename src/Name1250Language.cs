/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Guadian", exactly as written, with "Elite"
/// wrapped in a colour tag. The markup is part of the returned literal. Each of the nine
/// non-English getters returns getEnglishText(), so all ten languages produce this identical
/// string.
/// </summary>
public class Name1250Language : BaseLanguageAdapter
{
    public Name1250Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Guadian"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
