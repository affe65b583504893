/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Skeleton", the Name1600Language text with a
/// colour-tagged "Elite" prefix. The tag belongs to the literal, so callers receive the markup as
/// written. All nine non-English getters return getEnglishText(), giving one identical string for
/// all ten languages.
/// </summary>
public class Name1650Language : BaseLanguageAdapter
{
    public Name1650Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Skeleton"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
