/*
 * Supplies "Thunder Tower" for each language override. Every method after English calls
 * getEnglishText, so that one literal is what all ten languages return.
 */
using UnityEngine;


public class TitleSkill6200Language : BaseLanguageAdapter  {

    /// <summary>
    /// Only string in this class. Changing it changes every language at once.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Thunder Tower";
    }

    /// <summary>
    /// Delegates to the English text, as each of the following overrides does.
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
