/*
 * Gives "Magic Shield Gate" as the text for each language. Only the English override has a
 * literal, and the nine that follow return getEnglishText, so no language differs.
 */
using UnityEngine;


public class TitleSkill5300Language : BaseLanguageAdapter  {

    /// <summary>
    /// The one literal. All ten language methods end up returning it.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Magic Shield Gate";
    }

    /// <summary>
    /// Forwards to English. Adding a literal here would change only the Spanish text.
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
