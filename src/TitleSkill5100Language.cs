/*
 * Returns "Strong Gate" for all ten languages. English is declared first and holds the literal;
 * each override after it returns getEnglishText, so every language gives the same text.
 */
using UnityEngine;


public class TitleSkill5100Language : BaseLanguageAdapter  {

    /// <summary>
    /// The only stored string, which every override below returns.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Strong Gate";
    }

    /// <summary>
    /// Delegates to English. This pattern repeats for each remaining language.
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
