/// <summary>
/// Supplies the clan tag label with one override for each of twelve languages. The Vietnamese
/// override reuses the English string, and no string contains a line break.
/// </summary>
public class ClanTagLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Clan Tag";
    }

    protected override string getSpanishText()
    {
        return "Etiqueta del Clan";
    }

    protected override string getRussianText()
    {
        return "Тэг клана";
    }

    protected override string getItalianText()
    {
        return "Tag del Clan";
    }

    protected override string getChineseSimpleText()
    {
        return "氏族标签";
    }

    protected override string getChineseTradText()
    {
        return "氏族標籤";
    }

    protected override string getJapaneseText()
    {
        return "クランのタグ";
    }

    protected override string getGermanText()
    {
        return "Clan-Tag";
    }

    protected override string getFrenchText()
    {
        return "Tag de Clan";
    }

    protected override string getVietNamText()
    {
        return "Clan Tag";
    }

    protected override string getDutchText()
    {
        return "Clan-tag";
    }

    protected override string getTurkishText()
    {
        return "Klan Etiketi";
    }
}
