/*
 * Supplies "Weaken" for each of the ten language overrides. Every non-English method calls
 * getEnglishText, so that method's one literal is the output for all languages.
 */
using UnityEngine;


public class TitleSkill4600Language : BaseLanguageAdapter  {

    /// <summary>
    /// Delegates rather than storing Spanish text. Only a literal here would make Spanish differ.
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
    /// Holds the single string. Editing it updates every language.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Weaken";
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
