/// <summary>
/// Supplies the localized label for boosting by overriding the per-language text methods of
/// BaseLanguageAdapter, each returning one fixed string. The class holds no state and its
/// constructor does nothing, so every instance yields the same strings. The French override returns
/// the same word as English, and both Chinese variants share a single string.
/// </summary>
public class BoostLanguage : BaseLanguageAdapter
{
    public BoostLanguage()
    {
    }

    override protected string getEnglishText()
    {
        return "Boost";
    }

    override protected string getSpanishText()
    {
        return "Impulsar mejora";
    }

    override protected string getRussianText()
    {
        return "Ускорить";
    }

    override protected string getItalianText()
    {
        return "Velocizza";
    }

    override protected string getChineseSimpleText()
    {
        return "加速";
    }

    override protected string getChineseTradText()
    {
        return "加速";
    }

    override protected string getJapaneseText()
    {
        return "ブースト";
    }

    override protected string getGermanText()
    {
        return "Vorantreiben";
    }

    override protected string getFrenchText()
    {
        return "Boost";
    }

    override protected string getVietNamText()
    {
        return "Tăng tốc";
    }

    override protected string getDutchText()
    {
        return "Versnel";
    }

    override protected string getTurkishText()
    {
        return "hızlandır";
    }
}
