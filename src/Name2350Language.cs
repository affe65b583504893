/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Vodoo", exactly as written, with a colour
/// tag around "Elite". The tag is returned as part of the literal. Every non-English getter returns
/// getEnglishText(), so all ten languages yield the same string, markup included, unchanged.
/// </summary>
public class Name2350Language : BaseLanguageAdapter
{
    public Name2350Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Vodoo"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
