/// <summary>
/// Localized heading for the unlock list.
/// </summary>
public class UnlockText : BaseLanguageAdapter
{
    public UnlockText()
    {
    }

    override protected string getEnglishText()
    {
        return "Unlock";
    }

    override protected string getSpanishText()
    {
        return "Desbloquear";
    }

    override protected string getRussianText()
    {
        return "Разблокировать";
    }

    override protected string getItalianText()
    {
        return "Sblocca";
    }

    override protected string getChineseSimpleText()
    {
        return "解锁";
    }

    override protected string getChineseTradText()
    {
        return "解鎖";
    }

    override protected string getJapaneseText()
    {
        return "ロック解除";
    }

    override protected string getGermanText()
    {
        return "Freischalten";
    }

    override protected string getFrenchText()
    {
        return "Débloquer";
    }

    override protected string getVietNamText()
    {
        return "Mở Khóa";
    }

    override protected string getDutchText()
    {
        return "Ontgrendelen";
    }

    override protected string getTurkishText()
    {
        return "Kilidi açılacaklar";
    }
}
