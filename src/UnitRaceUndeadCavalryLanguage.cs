/*
 * Gives the label "Undead Cavalry" in all ten languages; UnitRaceResolver returns this adapter for
 * IDs 4400, 4600, 104400 and 104600. Only getEnglishText holds a literal, and the others call it.
 */
using UnityEngine;


public class UnitRaceUndeadCavalryLanguage : BaseLanguageAdapter {

    /// <summary>
    /// The one literal, returned by every language method in this class.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Undead Cavalry";
    }
    /// <summary>
    /// Forwards to English rather than keeping a Spanish copy.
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
