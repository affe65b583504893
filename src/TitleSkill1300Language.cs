/*
 * Produces "Berserk" for every language BaseLanguageAdapter asks for. getEnglishText returns the
 * literal, and each remaining override calls it, so the result is the same whatever language is
 * chosen.
 */
using UnityEngine;


public class TitleSkill1300Language : BaseLanguageAdapter  {

    /// <summary>
    /// Delegating keeps one copy of the string. A translation would replace this call with its own
    /// literal.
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
    /// Sole source of the text. Editing this one return updates all ten language outputs.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Berserk";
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
