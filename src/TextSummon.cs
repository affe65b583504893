/// <summary>
/// Supplies a localized button label, one fixed string per language, through BaseLanguageAdapter's
/// per-language overrides. English returns "Summon" and Vietnamese returns its own word, while
/// every other language returns exactly the same string as TextUpgrade. The class holds no state
/// and its constructor does nothing.
/// </summary>
public class TextSummon : BaseLanguageAdapter
{
    public TextSummon()
    {
    }

    override protected string getEnglishText()
    {
        return "Summon";
    }

    override protected string getSpanishText()
    {
        return "Mejorar";
    }

    override protected string getRussianText()
    {
        return "Улучшить";
    }

    override protected string getItalianText()
    {
        return "Aggiorna";
    }

    override protected string getChineseSimpleText()
    {
        return "升级";
    }

    override protected string getChineseTradText()
    {
        return "升級";
    }

    override protected string getJapaneseText()
    {
        return "アップグレード";
    }

    override protected string getGermanText()
    {
        return "Verbessern";
    }

    override protected string getFrenchText()
    {
        return "Améliorer";
    }

    override protected string getVietNamText()
    {
        return "Triệu hồi";
    }

    override protected string getDutchText()
    {
        return "Upgrade";
    }

    override protected string getTurkishText()
    {
        return "Geliştir";
    }
}
