/*
 * Gives "Boom Boom" as the label for every language. The English override carries the literal, and
 * all other overrides call it, so one string serves all ten languages.
 */
using UnityEngine;


public class TitleSkill3300Language : BaseLanguageAdapter  {

    /// <summary>
    /// Forwards to English. A separate Spanish string would go here in place of the call.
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
    /// The single literal that every language method here ends up returning.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Boom Boom";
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
