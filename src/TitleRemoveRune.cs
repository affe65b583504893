/// <summary>
/// Returns the remove-rune title in twelve languages, one constant per overridden
/// BaseLanguageAdapter getter, read through the base getText(). The Japanese literal is a full
/// sentence ending in a Japanese full stop. The Dutch text starts in lower case, and the Turkish
/// one ends with a trailing space; each is shown as written.
/// </summary>
public class TitleRemoveRune : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Remove Rune";
    }

    protected override string getSpanishText()
    {
        return "Quitar runa";
    }

    protected override string getRussianText()
    {
        return "Удаление руны";
    }

    protected override string getItalianText()
    {
        return "Rimuovere le Rune";
    }

    protected override string getChineseSimpleText()
    {
        return "删除符文";
    }

    protected override string getChineseTradText()
    {
        return "刪除符文";
    }

    protected override string getJapaneseText()
    {
        return "ルーン文字を削除します。";
    }

    protected override string getGermanText()
    {
        return "Rune zu entfernen";
    }

    protected override string getFrenchText()
    {
        return "Enlever Rune";
    }

    protected override string getVietNamText()
    {
        return "Bỏ Rune";
    }

    protected override string getDutchText()
    {
        return "verwijderen rune";
    }

    protected override string getTurkishText()
    {
        return "Rünü kaldır ";
    }
}
