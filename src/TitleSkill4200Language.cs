/*
 * Returns "Throwing Axe" for every language. English comes first here and holds the only literal;
 * each of the nine overrides after it calls getEnglishText, so they all match.
 */
using UnityEngine;


public class TitleSkill4200Language : BaseLanguageAdapter  {

    /// <summary>
    /// The one stored string. Changing it changes all ten language outputs.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Throwing Axe";
    }
    /// <summary>
    /// Delegates to the method above rather than keeping a duplicate literal.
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
