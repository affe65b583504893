/*
 * Gives "Extra Life" as the text for each language. Nine overrides delegate to getEnglishText and
 * only that method returns a literal, so every language shows the English words.
 */
using UnityEngine;


public class TitleSkill1600Language : BaseLanguageAdapter  {

    /// <summary>
    /// Each delegating override, this one included, would need its own literal to show translated
    /// text.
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
    /// Only literal here. Every other language method returns exactly this value.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Extra Life";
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
