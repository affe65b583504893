/*
 * Supplies "Shield Block" as the text for all ten languages. The nine non-English overrides each
 * return getEnglishText, so the English method is the single place the text lives.
 */
using UnityEngine;


public class TitleSkill1200Language : BaseLanguageAdapter  {

    /// <summary>
    /// This method and the ones after it would need their own literals to show translated text.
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
    /// The one literal in this class. Every other override reaches it through a call.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Shield Block";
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
