/*
 * Supplies "Deadly Aim" for each of the ten language overrides. Every non-English method returns
 * getEnglishText, so that method's literal is the only text this class can produce.
 */
using UnityEngine;


public class TitleSkill3100Language : BaseLanguageAdapter  {

    /// <summary>
    /// Reuses the English string. Adding a translation means replacing this call with a literal.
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
    /// Holds the one literal. All other languages read it through a call.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Deadly Aim";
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
