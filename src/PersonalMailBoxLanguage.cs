/// <summary>
/// Returns the label for the personal mail tab in each of the nine supported languages, read by the
/// mail box through getText. The Spanish text is the same as the English one, and Japanese shares
/// its characters with traditional Chinese.
/// </summary>
public class PersonalMailBoxLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Personal";
    }

    protected override string getSpanishText()
    {
        return "Personal";
    }

    protected override string getRussianText()
    {
        return "Личные сообщения";
    }

    protected override string getItalianText()
    {
        return "Personale";
    }

    protected override string getChineseSimpleText()
    {
        return "个人";
    }

    protected override string getChineseTradText()
    {
        return "個人";
    }

    protected override string getJapaneseText()
    {
        return "個人";
    }

    protected override string getGermanText()
    {
        return "Persönliches";
    }

    protected override string getFrenchText()
    {
        return "Personnel";
    }
}
