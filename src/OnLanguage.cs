/// <summary>
/// Supplies the on label in twelve languages as fixed literals from overridden BaseLanguageAdapter
/// getters. Italian, French and Vietnamese reuse the English "On", Japanese uses "ON", and both
/// Chinese getters return the same character. Each getter returns a constant, so repeated getText()
/// calls always match.
/// </summary>
public class OnLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "On";
    }

    protected override string getSpanishText()
    {
        return "Encendida";
    }

    protected override string getRussianText()
    {
        return "Вкл";
    }

    protected override string getItalianText()
    {
        return "On";
    }

    protected override string getChineseSimpleText()
    {
        return "上";
    }

    protected override string getChineseTradText()
    {
        return "上";
    }

    protected override string getJapaneseText()
    {
        return "ON";
    }

    protected override string getGermanText()
    {
        return "Ein";
    }

    protected override string getFrenchText()
    {
        return "On";
    }

    protected override string getVietNamText()
    {
        return "On";
    }

    protected override string getDutchText()
    {
        return "Aan";
    }

    protected override string getTurkishText()
    {
        return "Açık";
    }
}
