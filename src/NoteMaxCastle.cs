/// <summary>
/// Supplies the localized note that the castle has reached its top level, one fixed string per
/// language, through BaseLanguageAdapter's per-language overrides.
/// AcademyUpgradeDialogAdapter.getNote picks it first, when the building's level minus one is at
/// least the "Max HQ Level" constant, and this choice takes precedence over the required-castle
/// note. The class has no fields and its constructor is empty.
/// </summary>
public class NoteMaxCastle : BaseLanguageAdapter
{
    public NoteMaxCastle()
    {
    }

    override protected string getSpanishText()
    {
        return "Haz alcanzado el nivel máx.";
    }
    override protected string getRussianText()
    {
        return "Ваш Замок достиг максимального Уровня";
    }

    override protected string getEnglishText()
    {
        return "You reached Max Castle Level";
    }

    override protected string getItalianText()
    {
        return "Hai raggiunto il massimo Livello del Castello";
    }

    override protected string getChineseSimpleText()
    {
        return "你到达马克斯城堡级别";
    }

    override protected string getChineseTradText()
    {
        return "你到達馬克斯城堡級別";
    }

    override protected string getJapaneseText()
    {
        return "城塞の最大レベルに到達しました";
    }

    override protected string getGermanText()
    {
        return "Du hast Max Schloss Level erreicht";
    }

    override protected string getFrenchText()
    {
        return "Vous avez atteint le Niveau Max du Château";
    }

    override protected string getVietNamText()
    {
        return "Lâu đài của bạn đã  đạt level cao nhất";
    }

    override protected string getDutchText()
    {
        return "U bereikte Max kasteel Level";
    }

    override protected string getTurkishText()
    {
        return "Azami Kale Seviyesine ulaştın";
    }

}
