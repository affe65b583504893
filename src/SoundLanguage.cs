/// <summary>
/// Gives the sound label in twelve languages, one fixed literal per overridden BaseLanguageAdapter
/// getter, read through the base getText(). German returns the English word "Sound" rather than its
/// own term. The Chinese getters return simplified and traditional forms of the same word.
/// </summary>
public class SoundLanguage :BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Sound";
    }

    protected override string getSpanishText()
    {
        return "Sonido";
    }

    protected override string getRussianText()
    {
        return "Звук";
    }

    protected override string getItalianText()
    {
        return "Suoni";
    }

    protected override string getChineseSimpleText()
    {
        return "声音";
    }

    protected override string getChineseTradText()
    {
        return "聲音";
    }

    protected override string getJapaneseText()
    {
        return "サウンド";
    }

    protected override string getGermanText()
    {
        return "Sound";
    }

    protected override string getFrenchText()
    {
        return "Son";
    }

    protected override string getVietNamText()
    {
        return "Âm thanh";
    }

    protected override string getDutchText()
    {
        return "Geluid";
    }

    protected override string getTurkishText()
    {
        return "Ses";
    }
}
