/// <summary>
/// Returns the localized "Find Clan" title, with one fixed string for each of the twelve language
/// overrides. The simplified and traditional Chinese overrides return the same text.
/// SearchClanInfo.setLanguage reads it through getText() on a new instance and writes it into
/// findClanText.
/// </summary>
public class FindClanTextLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Find Clan";
    }

    protected override string getSpanishText()
    {
        return "Encontrar Clan";
    }

    protected override string getRussianText()
    {
        return "Найти клан";
    }

    protected override string getItalianText()
    {
        return "Cerca Clan";
    }

    protected override string getChineseSimpleText()
    {
        return "找氏族";
    }

    protected override string getChineseTradText()
    {
        return "找氏族";
    }

    protected override string getJapaneseText()
    {
        return "クランを探す";
    }

    protected override string getGermanText()
    {
        return "Clan Suchen";
    }

    protected override string getFrenchText()
    {
        return "Trouver un Clan";
    }

    protected override string getVietNamText()
    {
        return "Tìm Clan";
    }
    protected override string getDutchText()
    {
        return "Vind clan";
    }

    protected override string getTurkishText()
    {
        return "Klan Bul";
    }
}
