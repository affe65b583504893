/// <summary>
/// Supplies the reclaim-rune title by overriding nine BaseLanguageAdapter getters, English through
/// French, each with a fixed literal. The Vietnamese, Dutch and Turkish getters are not overridden
/// here. For those languages getText() yields whatever BaseLanguageAdapter's own versions return.
/// Both Chinese getters return the same literal.
/// </summary>
public class TitleReclaimLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reclaim Rune";
    }

    protected override string getSpanishText()
    {
        return "Reclamar runa";
    }

    protected override string getRussianText()
    {
        return "Переделать руну";
    }

    protected override string getItalianText()
    {
        return "Rivendica Rune";
    }

    protected override string getChineseSimpleText()
    {
        return "回收符文";
    }

    protected override string getChineseTradText()
    {
        return "回收符文";
    }

    protected override string getJapaneseText()
    {
        return "ルーンの再利用";
    }

    protected override string getGermanText()
    {
        return "Rune wiederverwerten";
    }

    protected override string getFrenchText()
    {
        return "Récupérer Rune";
    }

}
