/// <summary>
/// Supplies the runes-placed label in twelve languages by overriding each BaseLanguageAdapter
/// getter with a constant; callers read it through the base getText(). Both Chinese getters return
/// the same literal. The Vietnamese literal ends in a trailing space, which is kept wherever the
/// text is displayed, because nothing trims it.
/// </summary>
public class RunesPlacedLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Runes placed";
    }

    protected override string getSpanishText()
    {
        return "Runas colocadas";
    }

    protected override string getRussianText()
    {
        return "Задействованные";
    }

    protected override string getItalianText()
    {
        return "Rune evocate";
    }

    protected override string getChineseSimpleText()
    {
        return "放置符文";
    }

    protected override string getChineseTradText()
    {
        return "放置符文";
    }

    protected override string getJapaneseText()
    {
        return "使用ルーン";
    }

    protected override string getGermanText()
    {
        return "Runen platziert";
    }

    protected override string getFrenchText()
    {
        return "Runes placées";
    }

    protected override string getVietNamText()
    {
        return "Rune được đặt ";
    }

    protected override string getDutchText()
    {
        return "Runes geplaatst";
    }

    protected override string getTurkishText()
    {
        return "Yerleştirilen rünler";
    }
}
