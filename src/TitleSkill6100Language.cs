/*
 * Labels this entry "Cannon Tower" in all ten languages. getEnglishText returns the literal, and
 * every later override returns that call, so each language shows the English text.
 */
using UnityEngine;


public class TitleSkill6100Language : BaseLanguageAdapter  {

    /// <summary>
    /// Single stored string. Every override in the class passes it on.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Cannon Tower";
    }

    /// <summary>
    /// Reuses English. A Spanish literal here would affect only this language.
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
