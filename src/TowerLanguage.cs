/// <summary>
/// Gives the name of the tower in each language; RuneInfoResolver wraps it in
/// RuneIncreaseDamageTower for ids 61 to 63. That class inserts this text as is, so its grammatical
/// form has to suit the host sentence. The Russian and Turkish entries are inflected forms rather
/// than the plain noun.
/// </summary>
public class TowerLanguage : BaseLanguageAdapter
{
    public TowerLanguage()
    {
    }

    override protected string getEnglishText()
    {
        return "Tower";
    }
    override protected string getSpanishText()
    {
        return "Torre";
    }
    override protected string getRussianText()
    {
        return "башни";
    }
    override protected string getItalianText()
    {
        return "Torre";
    }
    override protected string getChineseSimpleText()
    {
        return "塔";
    }
    override protected string getChineseTradText()
    {
        return "塔";
    }
    override protected string getJapaneseText()
    {
        return "タワー";
    }
    override protected string getGermanText()
    {
        return "Türme";
    }
    override protected string getFrenchText()
    {
        return "Tour";
    }
    override protected string getVietNamText()
    {
        return "Trụ";
    }
    override protected string getDutchText()
    {
        return "Toren ";
    }
    override protected string getTurkishText()
    {
        return "Kulenin";
    }
}
