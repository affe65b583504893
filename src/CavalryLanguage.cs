/// <summary>
/// Supplies one unit name in twelve languages, each override returning a fixed literal.
/// RuneDesResolver passes it as the wrapped name to rune templates for ids 10–12, 22–24, 34–36,
/// 46–48 and 58–60. With RuneAttackLanguage in English, for example, the result is "+{0}% Cavalry
/// Attack". Dutch and French return the same spelling.
/// </summary>
public class CavalryLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Cavalry";
    }

    protected override string getSpanishText()
    {
        return "caballería";
    }

    protected override string getRussianText()
    {
        return "кавалерии";
    }

    protected override string getItalianText()
    {
        return "Calvario";
    }

    protected override string getChineseSimpleText()
    {
        return "骑兵";
    }

    protected override string getChineseTradText()
    {
        return "騎兵";
    }

    protected override string getJapaneseText()
    {
        return "奇兵隊";
    }

    protected override string getGermanText()
    {
        return "Kavallerie";
    }

    protected override string getFrenchText()
    {
        return "Cavalerie";
    }

    protected override string getVietNamText()
    {
        return "Kỵ Binh";
    }

    protected override string getDutchText()
    {
        return "Cavalerie";
    }

    protected override string getTurkishText()
    {
        return "Süvari ";
    }
}
