/*
 * Returns "Undead Vanguard" for every language; UnitRaceResolver maps IDs 1400, 1600, 101400 and
 * 101600 to this adapter. Only getEnglishText holds a literal, and each other override calls it.
 */
using UnityEngine;


public class UnitRaceUndeadLanguage : BaseLanguageAdapter {

    /// <summary>
    /// Only stored string. Changing it affects all four IDs in every language.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Undead Vanguard";
    }
    /// <summary>
    /// Delegates to English, as each override below does.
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
