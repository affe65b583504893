/*
 * Returns "Gas Mask" for every language BaseLanguageAdapter supports through these overrides.
 * English holds the literal, and each other language calls getEnglishText, so all ten give the
 * same text.
 */
using UnityEngine;


public class TitleSkill2500Language : BaseLanguageAdapter  {

    /// <summary>
    /// Uses the English text. Supplying a literal here would change only the Spanish output.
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
    /// The one string in this class. Each override below returns it unchanged.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Gas Mask";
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
