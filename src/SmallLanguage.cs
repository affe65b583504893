/// <summary>
/// Supplies the small label in twelve languages as fixed literals from overridden
/// BaseLanguageAdapter getters. Both Chinese getters return the same character, German and Dutch
/// share "Klein", and the Turkish literal ends in a space that is shown as written. Repeated
/// getText() calls always return the same text.
/// </summary>
public class SmallLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Small";
    }

    protected override string getSpanishText()
    {
        return "Pequeño";
    }

    protected override string getRussianText()
    {
        return "Малая";
    }

    protected override string getItalianText()
    {
        return "Piccolo";
    }

    protected override string getChineseSimpleText()
    {
        return "小";
    }

    protected override string getChineseTradText()
    {
        return "小";
    }

    protected override string getJapaneseText()
    {
        return "スモール";
    }

    protected override string getGermanText()
    {
        return "Klein";
    }

    protected override string getFrenchText()
    {
        return "Petite";
    }

    protected override string getVietNamText()
    {
        return "Nhỏ";
    }

    protected override string getDutchText()
    {
        return "Klein";
    }

    protected override string getTurkishText()
    {
        return "Küçük ";
    }
}
