/// <summary>
/// Supplies one unit name in twelve languages. RuneDesResolver uses it as the wrapped name in rune
/// texts, for ids such as 4–6 and 81–83.
/// </summary>
public class ReaperLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reaper";
    }

    protected override string getSpanishText()
    {
        return "segador";
    }

    /// <summary>
    /// RuneIncreaseArmorUnits compares names against this exact Russian string, and likewise
    /// against the Italian "Mietitore" and Chinese "收割者" below, to pick hand-written sentences.
    /// Editing any of them moves reaper texts to another branch.
    /// </summary>
    protected override string getRussianText()
    {
        return "жнеца";
    }

    protected override string getItalianText()
    {
        return "Mietitore";
    }

    protected override string getChineseSimpleText()
    {
        return "收割者";
    }

    protected override string getChineseTradText()
    {
        return "收割者";
    }

    protected override string getJapaneseText()
    {
        return "刈り手";
    }

    protected override string getGermanText()
    {
        return "Reaper";
    }

    protected override string getFrenchText()
    {
        return "Faucheur";
    }

    protected override string getVietNamText()
    {
        return "Súng binh";
    }

    protected override string getDutchText()
    {
        return "Reaper";
    }

    protected override string getTurkishText()
    {
        return "Biçici";
    }
}
