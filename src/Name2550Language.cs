/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Desert Gunner", the Name2500Language phrase
/// with a colour-tagged "Elite" prefix. The tag is inside the literal, so callers receive the
/// markup. Each non-English getter returns getEnglishText(), giving all ten languages this
/// identical string.
/// </summary>
public class Name2550Language : BaseLanguageAdapter
{
    public Name2550Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Desert Gunner"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
