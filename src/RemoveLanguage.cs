/// <summary>
/// Returns the remove label in twelve languages, one fixed literal per overridden
/// BaseLanguageAdapter getter, read through the base getText(). The Spanish, Russian, German,
/// French and Dutch literals begin with a lower-case letter, unlike the others, and the text is
/// shown exactly as written.
/// </summary>
public class RemoveLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Remove";
    }

    protected override string getSpanishText()
    {
        return "quitar";
    }

    protected override string getRussianText()
    {
        return "удалить";
    }

    protected override string getItalianText()
    {
        return "Rimuovere";
    }

    protected override string getChineseSimpleText()
    {
        return "清除";
    }

    protected override string getChineseTradText()
    {
        return "刪除";
    }

    protected override string getJapaneseText()
    {
        return "削除";
    }

    protected override string getGermanText()
    {
        return "beseitigen";
    }

    protected override string getFrenchText()
    {
        return "éliminer";
    }

    protected override string getVietNamText()
    {
        return "Bỏ";
    }

    protected override string getDutchText()
    {
        return "verwijderen";
    }

    protected override string getTurkishText()
    {
        return "Kaldır";
    }
}
