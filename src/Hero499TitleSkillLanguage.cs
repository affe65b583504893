/// <summary>
/// Supplies a hero skill title that is identical across the ten languages overridden here, since
/// every non-English override returns getEnglishText(). Dutch and Turkish fall through to
/// BaseLanguageAdapter.
/// </summary>
public class Hero499TitleSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Change this one literal to retitle the skill in all overridden languages.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Glorious Charge";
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
