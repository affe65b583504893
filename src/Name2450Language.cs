/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Acolyte", the Name2400Language text with
/// "Elite" wrapped in a colour tag. The markup is part of the literal. All nine non-English getters
/// return getEnglishText(), so the ten languages share this exact string.
/// </summary>
public class Name2450Language : BaseLanguageAdapter
{
    public Name2450Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Acolyte"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
