/// <summary>
/// Gives the language adapter one fixed string for each of nine languages: English, Spanish,
/// Russian, Italian, simplified and traditional Chinese, Japanese, German and French. Callers read
/// it through the base class's getText, which chooses among these overrides. English and German
/// share the same word.
/// </summary>
public class LinkMailBoxLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Link";
    }

    protected override string getSpanishText()
    {
        return "vínculo";
    }

    protected override string getRussianText()
    {
        return "Присоединить";
    }

    protected override string getItalianText()
    {
        return "Collega";
    }

    protected override string getChineseSimpleText()
    {
        return "链接";
    }

    protected override string getChineseTradText()
    {
        return "鏈接";
    }

    protected override string getJapaneseText()
    {
        return "リンク";
    }

    protected override string getGermanText()
    {
        return "Link";
    }

    protected override string getFrenchText()
    {
        return "Lien";
    }
}
