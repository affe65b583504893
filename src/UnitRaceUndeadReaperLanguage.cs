/*
 * Supplies "Undead Reaper" in each language; UnitRaceResolver returns this adapter for IDs 2400,
 * 2600, 102400 and 102600. Only getEnglishText holds a literal, and the others return its value.
 */
using UnityEngine;


public class UnitRaceUndeadReaperLanguage : BaseLanguageAdapter {

    /// <summary>
    /// Sole literal. Each language method here ends up returning it.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Undead Reaper";
    }
    /// <summary>
    /// Reuses the English text. A literal here would change only Spanish.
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
