/*
 * Gives the label "Wall of spears" in every language. Only getEnglishText holds the literal, and
 * each other BaseLanguageAdapter override returns its result, so all ten languages show the same
 * English text.
 */
using UnityEngine;


public class TitleSkill1100Language : BaseLanguageAdapter  {

    /// <summary>
    /// Forwards to the English text rather than keeping a second copy that could drift out of step.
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
    /// The only string this class holds. Changing it changes the output for every language below.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Wall of spears";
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
