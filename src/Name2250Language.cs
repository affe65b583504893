/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Wizzard", exactly as written, with "Elite"
/// wrapped in a colour tag. The markup is inside the literal. The nine non-English getters each
/// return getEnglishText(), so all ten languages return this identical string without change.
/// </summary>
public class Name2250Language : BaseLanguageAdapter
{
    public Name2250Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Wizzard"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
