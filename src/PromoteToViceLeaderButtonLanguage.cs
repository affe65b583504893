/// <summary>
/// Supplies the caption that ClanMemberAuthorizationDialog places on its promote button in Start.
/// Every override except the two Chinese ones embeds a \n line break, so the caption wraps onto two
/// lines. Spaces on either side of the break are kept in several of them.
/// </summary>
public class PromoteToViceLeaderButtonLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Promote to \n Vice Leader";
    }

    protected override string getSpanishText()
    {
        return "Promover \npara Vice líder";
    }

    protected override string getRussianText()
    {
        return "Поощрять \nвице-лидера";
    }

    protected override string getItalianText()
    {
        return "Promuovere\nper Vice Leader";
    }

    protected override string getChineseSimpleText()
    {
        return "晋升副领导";
    }

    protected override string getChineseTradText()
    {
        return "晉升副領導";
    }

    protected override string getJapaneseText()
    {
        // The break here falls inside a word, so the first line ends partway through it.
        return "副リーダ\nーに昇格します。";
    }

    protected override string getGermanText()
    {
        return "Fördern,\num Vize-Führer";
    }

    protected override string getFrenchText()
    {
        return "Promouvoir \npour Vice chef";
    }

    protected override string getVietNamText()
    {
        return "Nâng lên \n Phó Clan";
    }

    protected override string getDutchText()
    {
        return "Bevorderen om\n leider Vice";
    }

    protected override string getTurkishText()
    {
        return "Lider Yardımcısı \niçin teşvik";
    }
}
