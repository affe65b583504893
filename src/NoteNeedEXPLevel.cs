/// <summary>
/// Builds the localized note asking for a higher experience level, placing the int given to the
/// constructor into the {0} slot of each language's format string. For 7 the English text reads
/// "You need to reach Experience level 7", while the Turkish string puts the number first. The
/// value is stored once and never changes, so one instance always renders the same level.
/// </summary>
public class NoteNeedEXPLevel : BaseLanguageAdapter
{
    private int b;

    public NoteNeedEXPLevel(int b)
    {
        this.b = b;
    }
    
    override protected string getSpanishText()
    {
        return string.Format("Necesita alcanzar el nivel {0} de experiencia",b);
    }

    override protected string getRussianText()
    {
        return string.Format("ваш Опыт должен достичь Уровня {0}",b);
    }

    override protected string getEnglishText()
    {
        return string.Format("You need to reach Experience level {0}",b);
    }

    override protected string getItalianText()
    {
        return string.Format("Hai bisogno di Livello {0} di Esperienza",b);
    }

    override protected string getChineseSimpleText()
    {
        return string.Format("您需要达到体验级别{0}",b);
    }

    override protected string getChineseTradText()
    {
        return string.Format("您需要達到體驗級別{0}",b);
    }

    override protected string getJapaneseText()
    {
        return string.Format("経験値レベル{0}に到達する必要があります",b);
    }

    override protected string getGermanText()
    {
        return string.Format("Du musst Schloss Level {0} erreichen ",b);
    }

    override protected string getFrenchText()
    {
        return string.Format(" Vous devez atteindre le niveau d'expérience {0}",b);
    }

    override protected string getVietNamText()
    {
        return string.Format("Bạn cần đạt level {0}",b);
    }

    override protected string getDutchText()
    {
        return string.Format("je moet ervaringsniveau {0} bereiken",b);
    }

    override protected string getTurkishText()
    {
        return string.Format("{0} seviye olman gerek",b);
    }
}
