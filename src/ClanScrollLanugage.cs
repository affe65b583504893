/// <summary>
/// Supplies the clan scroll label with one override for each of twelve languages. Every string is
/// distinct except the two Chinese overrides, which return the same text.
/// </summary>
public class ClanScrollLanugage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        // The English caption keeps "scroll" lower-case and singular, unlike most other captions.
        return "Clan scroll";
    }

    protected override string getSpanishText()
    {
        return "Papiros del clan";
    }
    protected override string getRussianText()
    {
        return "Свитки клана";
    }

    protected override string getItalianText()
    {
        return "Pergamene del Clan";
    }

    protected override string getChineseSimpleText()
    {
        return "氏族卷";
    }

    protected override string getChineseTradText()
    {
        return "氏族卷";
    }

    protected override string getJapaneseText()
    {
        return "クランの巻物";
    }

    protected override string getGermanText()
    {
        return "Clan-Schriftrollen";
    }

    protected override string getFrenchText()
    {
        return "Parchemin de Clan";
    }

    protected override string getVietNamText()
    {
        return "Cuộn giấy Clan";
    }

    protected override string getDutchText()
    {
        return "Clan perkamenten";
    }

    protected override string getTurkishText()
    {
        return "Klan Parşömeni";
    }
}
