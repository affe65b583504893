/*
 * Provides "Damage Reflection Gate" in every language. getEnglishText holds the only literal, and
 * all nine other overrides call it, so the label is the same throughout.
 */
using UnityEngine;


public class TitleSkill5200Language : BaseLanguageAdapter  {

    /// <summary>
    /// Sole source of the label. Every language override reads it from here.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Damage Reflection Gate";
    }

    /// <summary>
    /// No Spanish copy is kept, so this returns the English string unchanged.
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
