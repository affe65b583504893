/// <summary>
/// Returns the localized "Search" label, with one fixed string for each of the twelve language
/// overrides. The simplified and traditional Chinese overrides return the same text.
/// SearchClanInfo.setLanguage writes it into searchText through getText() on a new instance.
/// </summary>
public class SearchLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Search";
    }

    protected override string getSpanishText()
    {
        return "Buscar";
    }

    protected override string getRussianText()
    {
        return "Поиск";
    }

    protected override string getItalianText()
    {
        return "Cerca";
    }

    protected override string getChineseSimpleText()
    {
        return "搜索";
    }

    protected override string getChineseTradText()
    {
        return "搜索";
    }

    protected override string getJapaneseText()
    {
        return "検索";
    }

    protected override string getGermanText()
    {
        return "Suchen";
    }

    protected override string getFrenchText()
    {
        return "Chercher";
    }

    protected override string getVietNamText()
    {
        return "Tìm";
    }
    protected override string getDutchText()
    {
        return "Zoeken";
    }

    protected override string getTurkishText()
    {
        return "Ara";
    }
}
