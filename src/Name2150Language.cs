/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Gunner", the Name2100Language text with
/// "Elite" wrapped in a colour tag. The markup is part of the returned literal. Every non-English
/// getter returns getEnglishText(), so all ten languages produce exactly this string.
/// </summary>
public class Name2150Language : BaseLanguageAdapter
{
    public Name2150Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Gunner"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
