/// <summary>
/// Supplies the gate's name in twelve languages for use inside other texts. RuneDesResolver wraps
/// it for ids 64–66 and 73–78. With RuneHealthLanguage in English, for example, it gives "+{0}%
/// Gate Health".
/// </summary>
public class GateLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Gate";
    }

    protected override string getSpanishText()
    {
        return "puerta";
    }

    protected override string getRussianText()
    {
        return "ворот";
    }

    protected override string getItalianText()
    {
        return "Portone";
    }

    protected override string getChineseSimpleText()
    {
        return "门";
    }

    protected override string getChineseTradText()
    {
        return "門";
    }

    protected override string getJapaneseText()
    {
        return "扉";
    }

    protected override string getGermanText()
    {
        return "Tore";
    }

    protected override string getFrenchText()
    {
        return "Porte";
    }

    protected override string getVietNamText()
    {
        return "Cổng";
    }

    protected override string getDutchText()
    {
        return "Poort";
    }

    /// <summary>
    /// RuneIncreaseArmorGate's Turkish text starts with this same word but hard-codes it rather
    /// than reading this value, so editing it here does not change that text.
    /// </summary>
    protected override string getTurkishText()
    {
        return "Kapının";
    }
}
