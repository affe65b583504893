/// <summary>
/// Supplies the localized heading for a note, one fixed string per language, through
/// BaseLanguageAdapter's per-language overrides. The Chinese and Japanese methods return the same
/// characters, and each string except the Turkish one keeps a trailing exclamation mark, which the
/// Turkish one also has. The class has no state, so every instance gives identical text.
/// </summary>
public class TextNoteLanguage : BaseLanguageAdapter
{
    public TextNoteLanguage()
    {
    }

    override protected string getEnglishText()
    {
        return "NOTE!";
    }

    override protected string getSpanishText()
    {
        return "NOTA!";
    }

    override protected string getRussianText()
    {
        return "Примечание!";
    }

    override protected string getItalianText()
    {
        return "Nota!";
    }

    override protected string getChineseSimpleText()
    {
        return "注意!";
    }

    override protected string getChineseTradText()
    {
        return "注意!";
    }

    override protected string getJapaneseText()
    {
        return "注意!";
    }

    override protected string getGermanText()
    {
        return "Hinweis!";
    }

    override protected string getFrenchText()
    {
        return "Remarque!";
    }

    override protected string getVietNamText()
    {
        return "Chú thích!";
    }

    override protected string getDutchText()
    {
        return "Opmerking!";
    }

    override protected string getTurkishText()
    {
        return "Not!";
    }
}
