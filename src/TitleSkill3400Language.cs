/*
 * Returns "Poison Cloud" from each language hook. Only getEnglishText holds text, and the nine
 * others return its result, so every language shows the same English words.
 */
using UnityEngine;


public class TitleSkill3400Language : BaseLanguageAdapter  {

    /// <summary>
    /// Keeps no Spanish copy, so the English string is what Spanish gets.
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
    /// One literal for the whole class. The remaining overrides all call this method.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Poison Cloud";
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
