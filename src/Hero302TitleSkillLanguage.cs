/// <summary>
/// Supplies a hero skill title that reads the same in each language this class overrides. The nine
/// non-English overrides return getEnglishText(). Dutch and Turkish have no override here and use
/// BaseLanguageAdapter's behavior.
/// </summary>
public class Hero302TitleSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Editing this literal updates all ten overridden languages at once.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Rain of Arrows";
    }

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
