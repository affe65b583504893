/// <summary>
/// Supplies the localized label for experience gained, one fixed string per language, by overriding
/// BaseLanguageAdapter's per-language methods. AcademyUpgradeDialogAdapter reads it through
/// getText() as the text of info slot 0, and slot 3 of the same adapter holds the matching XP
/// number. The class keeps no state, so a fresh instance per call, as that adapter creates, always
/// gives the same text.
/// </summary>
public class NoteInfoEXP : BaseLanguageAdapter
{
    public NoteInfoEXP()
    {
    }

    override protected string getSpanishText()
    {
        return "Experiencia obtenida";
    }

    override protected string getRussianText()
    {
        return "Полученный опыт";
    }

    override protected string getEnglishText()
    {
        return "Experience gained";
    }

    override protected string getItalianText()
    {
        return "Esperienza Acquisita";
    }

    override protected string getChineseSimpleText()
    {
        return "获得经验";
    }

    override protected string getChineseTradText()
    {
        return "獲得經驗";
    }

    override protected string getJapaneseText()
    {
        return "経験値";
    }

    override protected string getGermanText()
    {
        return "Gewonnene Erfahrung";
    }

    override protected string getFrenchText()
    {
        return "Expérience gagnée";
    }

    override protected string getVietNamText()
    {
        return "Kinh nghiệm nhận được";
    }

    override protected string getDutchText()
    {
        return "Ervaring opgedaan";
    }

    override protected string getTurkishText()
    {
        return "Kazanılacak deneyim";
    }
}
