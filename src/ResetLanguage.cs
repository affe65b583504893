/// <summary>
/// Returns the reset label in twelve languages, one fixed literal per overridden
/// BaseLanguageAdapter getter, read through the base getText(). Italian, Vietnamese, Dutch and
/// Turkish all return the English word "Reset". The Chinese getters differ only in simplified
/// versus traditional characters.
/// </summary>
public class ResetLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reset";
    }

    protected override string getSpanishText()
    {
        return "Reiniciar";
    }

    protected override string getRussianText()
    {
        return "Сбросить";
    }

    protected override string getItalianText()
    {
        return "Reset";
    }

    protected override string getChineseSimpleText()
    {
        return "重启";
    }

    protected override string getChineseTradText()
    {
        return "重啟";
    }

    protected override string getJapaneseText()
    {
        return "リセット";
    }

    protected override string getGermanText()
    {
        return "Zurücksetzen";
    }

    protected override string getFrenchText()
    {
        return "Réinitialiser";
    }

    protected override string getVietNamText()
    {
        return "Reset";
    }

    protected override string getDutchText()
    {
        return "Reset";
    }
    protected override string getTurkishText()
    {
        return "Reset";
    }
}
