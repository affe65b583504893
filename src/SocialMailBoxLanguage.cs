/// <summary>
/// Returns the label for the social mail tab in each of the nine supported languages, read by the
/// mail box through getText. The Spanish, Italian and French texts are the same as the English one,
/// and Japanese uses a short abbreviation.
/// </summary>
public class SocialMailBoxLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Social";
    }

    protected override string getSpanishText()
    {
        return "Social";
    }

    protected override string getRussianText()
    {
        return "Социальные сети";
    }

    protected override string getItalianText()
    {
        return "Social";
    }

    protected override string getChineseSimpleText()
    {
        return "社会";
    }

    protected override string getChineseTradText()
    {
        return "社會";
    }

    protected override string getJapaneseText()
    {
        return "SNS";
    }

    protected override string getGermanText()
    {
        return "Soziales";
    }

    protected override string getFrenchText()
    {
        return "Social";
    }
}
