/// <summary>
/// Supplies the localized label for the upgrade action, one fixed string per language, through
/// BaseLanguageAdapter's per-language overrides. It pairs with the Upgrade value of
/// BaseUpgradeDialogAdapter.Type, whose click in the academy adapter runs the server, builder and
/// gold checks. The English and Dutch overrides return the same word, and the class keeps no state.
/// </summary>
public class TextUpgrade : BaseLanguageAdapter
{
    public TextUpgrade()
    {
    }

    override protected string getEnglishText()
    {
        return "Upgrade";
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
        return "Nâng cấp";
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
