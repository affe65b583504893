/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Brute", the Name1300Language text with a
/// colour-tagged "Elite" prefix. The tag is part of the literal. Every non-English getter returns
/// getEnglishText(), so all ten languages return the markup and the name unchanged.
/// </summary>
public class Name1350Language : BaseLanguageAdapter
{
    public Name1350Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Brute"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
