/// <summary>
/// Supplies the more-info label in twelve languages by overriding each BaseLanguageAdapter getter
/// with a fixed string; callers go through the base getText(). The simplified and traditional
/// Chinese getters return the identical literal, and the Japanese text is a longer phrase than the
/// other languages.
/// </summary>
public class MoreInfoLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "More Info";
    }

    protected override string getSpanishText()
    {
        return "Más Info";
    }

    protected override string getRussianText()
    {
        return "Больше информации";
    }

    protected override string getItalianText()
    {
        return "Maggiori Info";
    }

    protected override string getChineseSimpleText()
    {
        return "更多信息";
    }

    protected override string getChineseTradText()
    {
        return "更多信息";
    }

    protected override string getJapaneseText()
    {
        return "詳しく確認する";
    }

    protected override string getGermanText()
    {
        return "Zusätzliche Infos";
    }

    protected override string getFrenchText()
    {
        return "Plus d'infos";
    }

    protected override string getVietNamText()
    {
        return "Thêm thông tin";
    }

    protected override string getDutchText()
    {
        return "Meer info";
    }

    protected override string getTurkishText()
    {
        return "Daha Fazla Bilgi";
    }
}
