/*
 * Produces the text "Headshot" for all ten languages. getEnglishText returns the literal, and the
 * nine remaining overrides return that method's value, so the output never varies by language.
 */
using UnityEngine;


public class TitleSkill3200Language : BaseLanguageAdapter  {

    /// <summary>
    /// Delegates to English, as each method below does, so no language has its own wording.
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
    /// Only string in this class. Editing it updates every language at once.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Headshot";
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
