/// <summary>
/// Supplies the clan points label in twelve languages, one override each. The Vietnamese override
/// reuses the English text, and the Dutch string ends with a trailing space.
/// </summary>
public class ClanPointLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Clan Points";
    }

    protected override string getSpanishText()
    {
        return "Puntaje de Clan";
    }

    protected override string getRussianText()
    {
        return "Клановые очки";
    }

    protected override string getItalianText()
    {
        return "Punti del Clan";
    }

    protected override string getChineseSimpleText()
    {
        // The simplified and traditional Chinese overrides return different strings and are kept
        // separate.
        return "氏族点";
    }

    protected override string getChineseTradText()
    {
        return "氏族點";
    }

    protected override string getJapaneseText()
    {
        return "クランポイント";
    }

    protected override string getGermanText()
    {
        return "Clan-Punkte";
    }

    protected override string getFrenchText()
    {
        return "Points de Clan";
    }

    protected override string getVietNamText()
    {
        return "Clan Points";
    }

    protected override string getDutchText()
    {
        return "Clan Punten ";
    }

    protected override string getTurkishText()
    {
        return "Klan Puanı";
    }
}
