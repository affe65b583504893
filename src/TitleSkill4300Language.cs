/*
 * Provides "Savage Bite" as the text for all ten language hooks. Only getEnglishText contains a
 * literal, and every other override returns it, so each language shows the English label.
 */
using UnityEngine;


public class TitleSkill4300Language : BaseLanguageAdapter  {

    /// <summary>
    /// Forwards to English. A translation would replace this call with a literal of its own.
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
    /// The single source string. Each override in this class passes it through unchanged.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Savage Bite";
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
