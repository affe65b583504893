/// <summary>
/// Supplies the localized title for constructing a level 1 academy, one fixed string per language,
/// through BaseLanguageAdapter's per-language overrides. AcademyUpgradeDialogAdapter.getTitle uses
/// it only when the building's level is 0. The level number is part of each literal rather than a
/// parameter, and the Turkish string leaves it out altogether.
/// </summary>
public class TitleBuildAcademy : BaseLanguageAdapter
{
    public TitleBuildAcademy()
    {
    }

    override protected string getSpanishText()
    {
        return "Construir academia de nivel 1";
    }
    override protected string getRussianText()
    {
        return "Построить Академию Уровня 1";
    }

    override protected string getEnglishText()
    {
        return "Build Academy Level 1";
    }

    override protected string getItalianText()
    {
        return "Costruisci L'Accademia al Livello 1";
    }
    override protected string getChineseSimpleText()
    {
        return "建立学院到1级";
    }

    override protected string getChineseTradText()
    {
        return "建立學院到1級";
    }

    override protected string getJapaneseText()
    {
        return "アカデミー レベル1を作る";
    }

    override protected string getGermanText()
    {
        return "Baue Akademie Level 1";
    }

    override protected string getFrenchText()
    {
        return "Construire Académie au niveau 1";
    }

    override protected string getVietNamText()
    {
        return "Xây dựng học viện level 1";
    }

    override protected string getDutchText()
    {
        return "Bouw Academie naar niveau 1";
    }

    override protected string getTurkishText()
    {
        return "Akademiyi inşa et";
    }

}
