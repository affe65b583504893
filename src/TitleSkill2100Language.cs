/*
 * Supplies the text "Supresive Fire" for all ten language overrides. English returns the literal,
 * and every other language returns whatever getEnglishText gives, so all of them show the same
 * string.
 */
using UnityEngine;


public class TitleSkill2100Language : BaseLanguageAdapter  {

    /// <summary>
    /// No Spanish string is kept. This call and the ones below reuse the English value.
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
    /// The one place this text is stored. The nine other overrides call it.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Supresive Fire";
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
