/// <summary>
/// Supplies the localized label for the instant action, one fixed string per language, by
/// overriding BaseLanguageAdapter's per-language methods. It matches the Instant value of
/// BaseUpgradeDialogAdapter.Type, which the academy adapter handles by checking diamonds against
/// its cached instant cost. The class is stateless and its constructor is empty.
/// </summary>
public class TextInstant : BaseLanguageAdapter
{
    public TextInstant()
    {
    }

    override protected string getEnglishText()
    {
        return "Instant";
    }

    override protected string getSpanishText()
    {
        return "Instantes";
    }

    override protected string getRussianText()
    {
        return "Мгновенно";
    }

    override protected string getItalianText()
    {
        return "Istantaneo";
    }
    override protected string getChineseSimpleText()
    {
        return "瞬间";
    }

    override protected string getChineseTradText()
    {
        return "瞬間";
    }

    override protected string getJapaneseText()
    {
        return "例";
    }

    override protected string getGermanText()
    {
        return "Sofort";
    }

    override protected string getFrenchText()
    {
        return "Instantané";
    }

    override protected string getVietNamText()
    {
        return "Xong ngay";
    }

    override protected string getDutchText()
    {
        return "ogenblikkelijk";
    }

    override protected string getTurkishText()
    {
        return "Hemen geliştir";
    }
}
