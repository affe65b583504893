/// <summary>
/// Supplies the confirm label for twelve languages, one fixed literal per overridden
/// BaseLanguageAdapter getter; callers read it through the base getText(), as the link panels do
/// with their adapters. Russian, German, French, Dutch and Turkish are written in capitals while
/// the rest are not, and the label shows exactly as written.
/// </summary>
public class ConfirmLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Confirm";
    }

    protected override string getSpanishText()
    {
        return "Confirmar";
    }

    protected override string getRussianText()
    {
        return "ПОДТВЕРДИТЬ";
    }

    protected override string getItalianText()
    {
        return "Conferma";
    }

    protected override string getChineseSimpleText()
    {
        return "确认";
    }

    protected override string getChineseTradText()
    {
        return "確認";
    }

    protected override string getJapaneseText()
    {
        return "リセット";
    }

    protected override string getGermanText()
    {
        return "BESTÄTIGEN";
    }

    protected override string getFrenchText()
    {
        return "CONFIRMER";
    }

    protected override string getVietNamText()
    {
        return "Xác Nhận";
    }

    protected override string getDutchText()
    {
        return "BEVESTIG";
    }
    protected override string getTurkishText()
    {
        return "ONAYLIYORUM";
    }
}
