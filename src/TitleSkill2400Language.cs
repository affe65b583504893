/*
 * Provides "Sacrifice" as the text for all ten language methods. getEnglishText returns the
 * literal, and every other override returns that same call's result, so the languages never
 * differ.
 */
using UnityEngine;


public class TitleSkill2400Language : BaseLanguageAdapter  {

    /// <summary>
    /// Forwards to English rather than duplicating the literal, so there is one copy to edit.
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
    /// The single stored string. Every language ends up returning this value.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Sacrifice";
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
