/*
 * Labels this entry "Thick Armor" in each language. getEnglishText returns the literal, and every
 * other override returns that call's value, so all ten languages give identical text.
 */
using UnityEngine;


public class TitleSkill4100Language : BaseLanguageAdapter  {

    /// <summary>
    /// Uses English rather than a Spanish string, as each of the following overrides does.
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
    /// Sole literal. Each language method in this class returns exactly this.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Thick Armor";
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
