/// <summary>
/// Supplies the off label in twelve languages as fixed literals from overridden BaseLanguageAdapter
/// getters. Italian, French and Vietnamese reuse the English "Off", Japanese uses "OFF" in
/// capitals, and every other language has its own word. Each getter returns a constant, so repeated
/// getText() calls give the same result.
/// </summary>
public class OffLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Off";
    }

    protected override string getSpanishText()
    {
        return "Apagada";
    }

    protected override string getRussianText()
    {
        return "Выкл";
    }

    protected override string getItalianText()
    {
        return "Off";
    }

    protected override string getChineseSimpleText()
    {
        return "离";
    }

    protected override string getChineseTradText()
    {
        return "離";
    }

    protected override string getJapaneseText()
    {
        return "OFF";
    }

    protected override string getGermanText()
    {
        return "Aus";
    }

    protected override string getFrenchText()
    {
        return "Off";
    }

    protected override string getVietNamText()
    {
        return "Off";
    }

    protected override string getDutchText()
    {
        return "Uit";
    }

    protected override string getTurkishText()
    {
        return "Kapalı";
    }
}
