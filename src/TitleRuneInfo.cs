/// <summary>
/// Supplies a fixed heading text for rune information in each language. It wraps no other adapter,
/// so its output depends only on which language method runs.
/// </summary>
public class TitleRuneInfo : BaseLanguageAdapter
{
    public TitleRuneInfo()
    {
    }

    override protected string getEnglishText()
    {
        return "Rune Info";
    }
    override protected string getSpanishText()
    {
        return "Información de la runa";
    }
    override protected string getRussianText()
    {
        return "Информация о руне";
    }
    override protected string getItalianText()
    {
        return "Info sulle Rune";
    }
    override protected string getChineseSimpleText()
    {
        return "符文信息";
    }
    override protected string getChineseTradText()
    {
        // Traditional Chinese returns the same characters as the simplified version.
        return "符文信息";
    }
    override protected string getJapaneseText()
    {
        return "ルーンの情報";
    }
    override protected string getGermanText()
    {
        return "Info zur Rune";
    }
    override protected string getFrenchText()
    {
        // French reuses the English wording unchanged.
        return "Rune Info";
    }
    override protected string getVietNamText()
    {
        return "Thông tin rune";
    }
    override protected string getDutchText()
    {
        return "Rune info";
    }
    override protected string getTurkishText()
    {
        return "Rün Bilgisi";
    }
}
