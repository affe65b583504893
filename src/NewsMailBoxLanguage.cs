/// <summary>
/// Returns a fixed tab label for each of the nine languages the adapter covers, from English
/// through French. Callers read it through the base class's getText, for example to label the news
/// tab in the mail box. Simplified and traditional Chinese differ only in the second character.
/// </summary>
public class NewsMailBoxLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "News";
    }

    protected override string getSpanishText()
    {
        return "Noticias";
    }

    protected override string getRussianText()
    {
        return "Новости";
    }

    protected override string getItalianText()
    {
        return "Notizie";
    }

    protected override string getChineseSimpleText()
    {
        return "新闻";
    }

    protected override string getChineseTradText()
    {
        return "新聞";
    }

    protected override string getJapaneseText()
    {
        return "ニュース";
    }

    protected override string getGermanText()
    {
        return "Nachrichten";
    }

    protected override string getFrenchText()
    {
        return "Actualités";
    }
}
