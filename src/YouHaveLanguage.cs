/// <summary>
/// Gives the you-have text in twelve languages, each a constant returned by an overridden
/// BaseLanguageAdapter getter and read through the base getText(). Both Chinese getters return the
/// same literal. The Turkish literal ends with a trailing space, which stays in any text built from
/// it.
/// </summary>
public class YouHaveLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "You have";
    }

    protected override string getSpanishText()
    {
        return "Tienes";
    }

    protected override string getRussianText()
    {
        return "У вас есть";
    }

    protected override string getItalianText()
    {
        return "Hai";
    }

    protected override string getChineseSimpleText()
    {
        return "你有";
    }

    protected override string getChineseTradText()
    {
        return "你有";
    }

    protected override string getJapaneseText()
    {
        return "所有数";
    }

    protected override string getGermanText()
    {
        return "Du hast";
    }

    protected override string getFrenchText()
    {
        return "Vous avez";
    }

    protected override string getVietNamText()
    {
        return "Bạn có";
    }

    protected override string getDutchText()
    {
        return "Jij hebt";
    }

    protected override string getTurkishText()
    {
        return "Elinde olan ";
    }
}
