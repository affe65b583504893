/*
 * Gives the label "Cursing Spirit" in each language. All the non-English overrides return
 * getEnglishText, so that one method decides the text every language shows.
 */
using UnityEngine;


public class TitleSkill2300Language : BaseLanguageAdapter  {

    /// <summary>
    /// Delegates to English, as each remaining override does. Only replacing the call gives
    /// different Spanish text.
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
    /// Only this method holds a string. The others forward to it.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Cursing Spirit";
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
