/// <summary>
/// Supplies the short demote caption for twelve languages. Unlike DemoteToMemberButtonLanguage,
/// none of these strings contains a line break. The Dutch override is declared before the
/// Vietnamese one.
/// </summary>
public class DemoteButtonLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Demote";
    }

    protected override string getSpanishText()
    {
        return "Degradar";
    }

    protected override string getRussianText()
    {
        return "Понизить уровень";
    }

    protected override string getItalianText()
    {
        return "Degrade";
    }

    protected override string getChineseSimpleText()
    {
        return "降级";
    }

    protected override string getChineseTradText()
    {
        return "降級";
    }

    protected override string getJapaneseText()
    {
        return "降格";
    }

    protected override string getGermanText()
    {
        return "degradieren";
    }

    protected override string getFrenchText()
    {
        return "Rétrograder";
    }

    protected override string getDutchText()
    {
        return "Degraderen";
    }

    protected override string getVietNamText()
    {
        return "Hạ";
    }

    protected override string getTurkishText()
    {
        return "İndirgeme";
    }
}
