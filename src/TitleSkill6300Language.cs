/*
 * Produces "Blizzard Tower" whichever language is requested. English holds the only literal, and
 * the other nine overrides return its result, so the output is the same for all.
 */
using UnityEngine;


public class TitleSkill6300Language : BaseLanguageAdapter  {

    /// <summary>
    /// The one literal. Each language method below returns exactly this.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Blizzard Tower";
    }

    /// <summary>
    /// Forwards to English instead of storing a separate Spanish string.
    /// </summary>
    protected override string getSpanishText()
    {
        return getEnglishText();
    }

    protected override string getRussianText()
    {
        return getEnglishText();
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
