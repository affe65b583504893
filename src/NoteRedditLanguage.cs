/// <summary>
/// Supplies the lead-in text shown for the Reddit link, one fixed string per language across nine
/// overrides, read through the base class's getText. Japanese uses only the site name. The German
/// string ends with a trailing space, which carries into any layout or concatenation that uses it.
/// </summary>
public class NoteRedditLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reddit goes to";
    }

    protected override string getSpanishText()
    {
        return "Reddit vamos";
    }

    protected override string getRussianText()
    {
        return "Ссылка";
    }

    protected override string getItalianText()
    {
        return "Collega a Reddit";
    }

    protected override string getChineseSimpleText()
    {
        return "reddit的来了";
    }

    protected override string getChineseTradText()
    {
        return "Reddit來了";
    }

    protected override string getJapaneseText()
    {
        return "Reddit";
    }

    protected override string getGermanText()
    {
        return "Besuche uns auf Reddit ";
    }

    protected override string getFrenchText()
    {
        return "Rejoignez-nous sur Reddit";
    }
}
