/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Genie", the Name2600Language text with
/// "Elite" wrapped in a colour tag. The markup is returned as part of the literal. Every
/// non-English getter returns getEnglishText(), so all ten languages produce exactly this string.
/// </summary>
public class Name2650Language : BaseLanguageAdapter
{
    public Name2650Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Genie"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
