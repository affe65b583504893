/// <summary>
/// Supplies the lead-in text shown for the Facebook link, one fixed string per language across nine
/// overrides, read through the base class's getText. For Russian, Japanese, German and French the
/// text is only the site name, with no surrounding phrase, unlike English, Spanish, Italian and
/// both Chinese forms.
/// </summary>
public class NoteFacebookLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Facebook goes to";
    }

    protected override string getSpanishText()
    {
        return "Facebook vamos";
    }

    protected override string getRussianText()
    {
        return "Facebook";
    }

    protected override string getItalianText()
    {
        return "Collega a Facebook";
    }

    protected override string getChineseSimpleText()
    {
        return "Facebook的来吧";
    }

    protected override string getChineseTradText()
    {
        return "Facebook來吧";
    }

    protected override string getJapaneseText()
    {
        return "Facebook";
    }

    protected override string getGermanText()
    {
        return "Facebook";
    }

    protected override string getFrenchText()
    {
        return "Facebook";
    }
}
