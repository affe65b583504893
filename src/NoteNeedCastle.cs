/// <summary>
/// Builds the localized note asking for a higher castle level, placing the stored int into the {0}
/// slot of every language's format string. AcademyUpgradeDialogAdapter.getNote constructs it with
/// b.requiredCastleLevel when BuildingManager says the next level is blocked. For a value of 5 the
/// English text is "You need to reach Castle level 5". The number's position varies by language,
/// appearing before the noun in the Chinese, Japanese and Turkish strings.
/// </summary>
public class NoteNeedCastle : BaseLanguageAdapter
{
    private int b;

    public NoteNeedCastle(int b)
    {
        this.b = b;
    }
    
    override protected string getSpanishText()
    {
        return string.Format("Debes alcanzar castillo nivel {0}",b);
    }

    override protected string getRussianText()
    {
        return string.Format("Вам необходим {0} уровень замка",b);
    }

    override protected string getEnglishText()
    {
        return string.Format("You need to reach Castle level {0}",b);
    }

    override protected string getItalianText()
    {
        return string.Format("Devi raggiungere il livello {0} del castello",b);
    }

    override protected string getChineseSimpleText()
    {
        return string.Format("你需要达到{0}级城堡",b);
    }

    override protected string getChineseTradText()
    {
        return string.Format("你需要達到{0}級城堡",b);
    }

    override protected string getJapaneseText()
    {
        return string.Format("城塞のレベルを{0}に上げる必要があります",b);
    }

    override protected string getGermanText()
    {
        return string.Format("Du musst Schloss Level {0} erreichen ",b);
    }

    override protected string getFrenchText()
    {
        return string.Format("Vous devez atteindre le Château niveau {0}",b);
    }

    override protected string getVietNamText()
    {
        return string.Format("Cần đạt cấp lâu đài level {0}",b);
    }

    override protected string getDutchText()
    {
        return string.Format("je moet kasteelniveau {0} bereiken",b);
    }

    override protected string getTurkishText()
    {
        return string.Format(" Kaleyi {0} seviye yapman gerekiyor.",b);
    }
}
