/*
 * Supplies the label "Orc Supporter" in all ten languages; UnitRaceResolver hands this adapter out
 * for IDs 3300 and 103300. Only getEnglishText holds a literal, and every other override calls it.
 */
using UnityEngine;


public class UnitRaceOrcSupporterLanguage : BaseLanguageAdapter {

    /// <summary>
    /// Sole string here. Editing it changes the label in every language.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Orc Supporter";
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
