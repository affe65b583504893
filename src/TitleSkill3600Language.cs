/*
 * Supplies "Chaos Arrows" for all ten BaseLanguageAdapter language overrides. Every override
 * except English returns getEnglishText, so the text does not change with the language chosen.
 */
using UnityEngine;


public class TitleSkill3600Language : BaseLanguageAdapter  {

    /// <summary>
    /// Delegates to English. Here and below, only a literal in place of the call changes one
    /// language alone.
    /// </summary>
    protected override string getSpanishText()
    {
        return getEnglishText();
    }

    protected override string getRussianText()
    {
        return getEnglishText();
    }

    /// <summary>
    /// The only place the text is written. Every other method reuses it.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Chaos Arrows";
    }

    protected override string getItalianText()
    {
        return getEnglishText();
    }
    protected override string getChineseSimpleText()
    {
        return getEnglishText();
    }

    protected override string getChineseTradText()
    {
        return getEnglishText();
    }
    protected override string getJapaneseText()
    {
        return getEnglishText();
    }

    protected override string getGermanText()
    {
        return getEnglishText();
    }

    protected override string getFrenchText()
    {
        return getEnglishText();
    }
    protected override string getVietNamText()
    {
        return getEnglishText();
    }

}
