/// <summary>
/// Four text adapters for clan screen labels. Each is a BaseLanguageAdapter subclass that overrides
/// the same twelve per-language getters with a fixed string, and callers read the result through
/// the inherited getText, as MyClanInfo does with its own adapters. Adding a language therefore
/// means overriding one more getter in every class here. The classes differ only in the strings
/// they return, not in any logic.
/// </summary>
public class FindClanLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Every class here overrides the getters in this same order, starting with English and ending
    /// with Turkish.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Find";
    }
    protected override string getSpanishText()
    {
        return "Encontrar";
    }
    protected override string getRussianText()
    {
        return "Найти";
    }
    protected override string getItalianText()
    {
        return "Cerca";
    }
    /// <summary>
    /// The simplified and traditional Chinese strings differ in one character in this class, unlike
    /// in some of the classes below.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "搜寻";
    }
    protected override string getChineseTradText()
    {
        return "搜尋";
    }
    protected override string getJapaneseText()
    {
        return "探す";
    }
    protected override string getGermanText()
    {
        return "Suchen";
    }
    protected override string getFrenchText()
    {
        return "Trouver";
    }
    protected override string getVietNamText()
    {
        return "Tìm";
    }
    protected override string getDutchText()
    {
        return "Vind";
    }
    protected override string getTurkishText()
    {
        return "Bul";
    }
}
/// <summary>
/// Label for the player's own clan; the simplified and traditional Chinese getters return the same
/// string.
/// </summary>
public class MyClanLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "My Clan";
    }
    protected override string getSpanishText()
    {
        return "Mi Clan";
    }
    protected override string getRussianText()
    {
        return "Мой клан";
    }
    protected override string getItalianText()
    {
        return "Il Mio Clan";
    }
    protected override string getChineseSimpleText()
    {
        return "我的氏族";
    }
    protected override string getChineseTradText()
    {
        return "我的氏族";
    }
    protected override string getJapaneseText()
    {
        return "マイクラン";
    }
    protected override string getGermanText()
    {
        return "Mein Clan";
    }
    protected override string getFrenchText()
    {
        return "Mon Clan";
    }
    protected override string getVietNamText()
    {
        return "Clan của tôi";
    }
    protected override string getDutchText()
    {
        return "Mijn clan";
    }
    protected override string getTurkishText()
    {
        return "Klanım";
    }
}
/// <summary>
/// Label for the clan ranking; the Italian, German, French and Dutch getters return "Top Clan", the
/// same text as English.
/// </summary>
public class TopClanLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Top Clan";
    }
    protected override string getSpanishText()
    {
        return "Top de clanes";
    }
    protected override string getRussianText()
    {
        return "Лучшие кланы";
    }
    protected override string getItalianText()
    {
        return "Top Clan";
    }
    protected override string getChineseSimpleText()
    {
        return "顶级氏族";
    }
    protected override string getChineseTradText()
    {
        return "頂級氏族";
    }
    protected override string getJapaneseText()
    {
        return "トップクラン";
    }
    protected override string getGermanText()
    {
        return "Top Clan";
    }
    protected override string getFrenchText()
    {
        return "Top Clan";
    }
    protected override string getVietNamText()
    {
        return "BXH Clan";
    }
    protected override string getDutchText()
    {
        return "Top Clan";
    }
    protected override string getTurkishText()
    {
        return "En İyi Klanlar";
    }
}
/// <summary>
/// Title for the clan command screen; the Vietnamese and Dutch getters return the English "Clan
/// Command", and both Chinese getters share one string.
/// </summary>
public class TitleClanLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Clan Command";
    }
    protected override string getSpanishText()
    {
        return "Comando de clanes";
    }
    protected override string getRussianText()
    {
        return "Командование кланаv";
    }
    protected override string getItalianText()
    {
        return "Comando del Clan";
    }
    protected override string getChineseSimpleText()
    {
        return "氏族命令";
    }
    protected override string getChineseTradText()
    {
        return "氏族命令";
    }
    protected override string getJapaneseText()
    {
        return "クランデータ";
    }
    protected override string getGermanText()
    {
        return "Clan Übersicht";
    }
    protected override string getFrenchText()
    {
        return "Commandes de Clan";
    }
    protected override string getVietNamText()
    {
        return "Clan Command";
    }
    protected override string getDutchText()
    {
        return "Clan Command";
    }
    protected override string getTurkishText()
    {
        return "Klan Paneli";
    }
}
