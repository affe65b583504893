/// <summary>
/// Supplies the entry-type caption, ending in a colon. The Italian, German and French strings also
/// end with a space, and the Chinese and Japanese strings use a full-width colon, so text placed
/// after the caption gets different spacing per language.
/// </summary>
public class EntryTypeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Entry Type :";
    }

    protected override string getSpanishText()
    {
        return "Tipo de ingreso:";
    }

    protected override string getRussianText()
    {
        return "Вступление:";
    }

    protected override string getItalianText()
    {
        return "Messaggio d'Ingresso: ";
    }

    protected override string getChineseSimpleText()
    {
        return "条目类型：";
    }

    protected override string getChineseTradText()
    {
        return "條目類型：";
    }

    protected override string getJapaneseText()
    {
        return "参加条件：";
    }

    protected override string getGermanText()
    {
        return "Art des Beitritts: ";
    }

    protected override string getFrenchText()
    {
        return "Type d'inscription : ";
    }

    protected override string getVietNamText()
    {
        return "Điều kiện :";
    }

    protected override string getDutchText()
    {
        return "Entree Type:";
    }

    protected override string getTurkishText()
    {
        return "Giriş Türü:";
    }
}
