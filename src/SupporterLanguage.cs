/// <summary>
/// Supplies the fixed name of the supporter unit type in each language, which the rune description
/// classes wrap and insert into their sentences. RuneIncreaseDamageUnits, RuneIncreaseHealthUnits
/// and RuneIncreaseMagicArmorUnits compare against the Italian "Supporto" and the Chinese "支持者"
/// exactly. Changing either word here therefore changes which branch those classes take.
/// </summary>
public class SupporterLanguage : BaseLanguageAdapter
{
    public SupporterLanguage()
    {
    }

    override protected string getEnglishText()
    {
        return "Supporter";
    }
    override protected string getSpanishText()
    {
        return "Defensor";
    }
    override protected string getRussianText()
    {
        return "поддержки";
    }
    override protected string getItalianText()
    {
        return "Supporto";
    }
    override protected string getChineseSimpleText()
    {
        return "支持者";
    }
    override protected string getChineseTradText()
    {
        return "支持者";
    }
    override protected string getJapaneseText()
    {
        return "援護部隊";
    }
    override protected string getGermanText()
    {
        return "Helfer";
    }
    override protected string getFrenchText()
    {
        return "Support";
    }
    override protected string getVietNamText()
    {
        return "Cung binh";
    }
    override protected string getDutchText()
    {
        return "Supporter";
    }
    override protected string getTurkishText()
    {
        return "Destekçi";
    }
}
