/// <summary>
/// Returns the mail box dialog title in each of the nine supported languages. MailBox reads it
/// through getText in Start, so a language change shows up only when a new dialog starts.
/// </summary>
public class TitleMailBoxLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Mail Box";
    }

    protected override string getSpanishText()
    {
        return "Buzón de correo";
    }

    protected override string getRussianText()
    {
        return "Почта";
    }

    protected override string getItalianText()
    {
        return "Casella Mail";
    }

    protected override string getChineseSimpleText()
    {
        return "邮箱";
    }

    protected override string getChineseTradText()
    {
        return "郵箱";
    }

    protected override string getJapaneseText()
    {
        return "受信箱";
    }

    protected override string getGermanText()
    {
        return "Postfach";
    }

    protected override string getFrenchText()
    {
        return "Boîte aux lettres";
    }
}
