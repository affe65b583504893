/// <summary>
/// Supplies the short link label in twelve languages, each as a fixed literal returned by an
/// overridden BaseLanguageAdapter getter. Italian, German and Vietnamese all return the English
/// word "Link", and the French literal ends in a space that appears wherever the text is shown.
/// </summary>
public class LinkLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Link";
    }

    protected override string getSpanishText()
    {
        return "Enlace";
    }

    protected override string getRussianText()
    {
        return "Ссылка";
    }

    protected override string getItalianText()
    {
        return "Link";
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
        return "Lien ";
    }

    protected override string getVietNamText()
    {
        return "Link";
    }

    protected override string getDutchText()
    {
        return "Koppel";
    }

    protected override string getTurkishText()
    {
        return "Bağla";
    }
}
