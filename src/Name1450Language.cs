/// <summary>
/// Supplies "&lt;color='#fed820'&gt;Elite&lt;/color&gt; Ghoul", the Name1400Language text with
/// "Elite" wrapped in a colour tag. The tag is returned as part of the literal. The nine
/// non-English getters return getEnglishText(), so every one of the ten languages yields this exact
/// string.
/// </summary>
public class Name1450Language : BaseLanguageAdapter
{
    public Name1450Language() { }
    protected override string getSpanishText() { return getEnglishText(); }
    protected override string getRussianText() { return getEnglishText(); }
    protected override string getEnglishText() { return "<color='#fed820'>Elite</color> Ghoul"; }
    protected override string getItalianText() { return getEnglishText(); }
    protected override string getChineseSimpleText() { return getEnglishText(); }
    protected override string getChineseTradText() { return getEnglishText(); }
    protected override string getJapaneseText() { return getEnglishText(); }
    protected override string getGermanText() { return getEnglishText(); }
    protected override string getFrenchText() { return getEnglishText(); }
    protected override string getVietNamText() { return getEnglishText(); }
}
