/// <summary>
/// Supplies the "Clan Glory" label. All twelve language overrides, English through Turkish, return
/// the same English string, so the text does not change with language.
/// </summary>
public class ClanGloryLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        // Every other override mirrors this value, so changing the caption means editing all
        // twelve returns.
        return "Clan Glory";
    }

    protected override string getSpanishText()
    {
        return "Clan Glory";
    }

    protected override string getRussianText()
    {
        return "Clan Glory";
    }

    protected override string getItalianText()
    {
        return "Clan Glory";
    }

    protected override string getChineseSimpleText()
    {
        return "Clan Glory";
    }

    protected override string getChineseTradText()
    {
        return "Clan Glory";
    }

    protected override string getJapaneseText()
    {
        return "Clan Glory";
    }

    protected override string getGermanText()
    {
        return "Clan Glory";
    }

    protected override string getFrenchText()
    {
        return "Clan Glory";
    }

    protected override string getVietNamText()
    {
        return "Clan Glory";
    }

    protected override string getDutchText()
    {
        return "Clan Glory";
    }

    protected override string getTurkishText()
    {
        return "Clan Glory";
    }
}
