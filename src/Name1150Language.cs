/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Pikemen", the Name1100Language text with a
/// colour-tagged "Elite" in front. The tag is part of the literal, so every caller receives the
/// markup as written. The nine non-English getters return getEnglishText(), so all ten languages
/// get this identical string.
/// </summary>
public class Name1150Language : BaseLanguageAdapter
{
    public Name1150Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Pikemen"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
