/*
 * Labels this entry "Double Shots" across all ten languages. Only getEnglishText returns a
 * literal, and the other nine methods call it, so English is shown whichever language is asked
 * for.
 */
using UnityEngine;


public class TitleSkill2600Language : BaseLanguageAdapter  {

    /// <summary>
    /// Delegates instead of keeping its own copy. The methods below follow the same pattern.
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
    /// Sole source of the text that every override in this class returns.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Double Shots";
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
