/*
 * Labels the race "Undead Supporter" in all ten languages; UnitRaceResolver maps IDs 3400, 3600,
 * 103400 and 103600 to it. Only getEnglishText holds a literal, and every other override calls it.
 */
using UnityEngine;


public class UnitRaceUndeadSupporterLanguage : BaseLanguageAdapter {

    /// <summary>
    /// The single string, which every override below passes through.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Undead Supporter";
    }
    /// <summary>
    /// Forwards to English instead of storing separate Spanish text.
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
