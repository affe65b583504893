/*
 * Returns "Life Steal" for each of the ten language hooks it overrides from BaseLanguageAdapter.
 * Every hook except English calls getEnglishText, so the English string is what each language
 * gets.
 */
using UnityEngine;


public class TitleSkill1400Language : BaseLanguageAdapter  {

    /// <summary>
    /// Falls through to English. Here and in each method below, only a literal in place of the call
    /// would give different text.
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
    /// Holds the only literal. The other nine overrides read it from here.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Life Steal";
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
