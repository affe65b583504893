/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Desert Robber", the Name1500Language phrase
/// with a colour-tagged "Elite" in front. The markup is inside the literal. Each non-English getter
/// returns getEnglishText(), so all ten languages return this string unchanged.
/// </summary>
public class Name1550Language : BaseLanguageAdapter
{
    public Name1550Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Desert Robber"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
