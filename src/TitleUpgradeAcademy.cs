/// <summary>
/// Builds the localized title for upgrading the academy by inserting the stored int into the {0}
/// slot of each language's format string. AcademyUpgradeDialogAdapter.getTitle passes b.level + 1,
/// so a level 3 building shows "Upgrade Academy To Level 4" in English. The number is fixed at
/// construction, so a new instance is needed for each level shown.
/// </summary>
public class TitleUpgradeAcademy : BaseLanguageAdapter
{
    private int b;

    public TitleUpgradeAcademy(int b)
    {
        this.b = b;
    }
    override protected string getSpanishText()
    {
        return string.Format("Mejorar academia a nivel {0}", b);
    }
    
    override protected string getRussianText()
    {
        return string.Format("Улучшить Академию до Уровня {0}",b);
    }
    
    override protected string getEnglishText()
    {
        return string.Format("Upgrade Academy To Level {0}", b);
    }
    
    override protected string getItalianText()
    {
        return string.Format("Aggiorna l'Accademia al Livello {0}",b);
    }
    
    override protected string getChineseSimpleText()
    {
        return string.Format("升级学院到{0}级", b);
    }
    
    override protected string getChineseTradText()
    {
        return string.Format("升級學院到{0}級", b);
    }

    override protected string getJapaneseText()
    {
        return string.Format("アカデミーをレベル{0}にアップグレードする", b);
    }
    
    override protected string getGermanText()
    {
        return string.Format("Verbessere Akademie auf Level {0}", b);
    }
    
    override protected string getFrenchText()
    {
        return string.Format("Améliorer Académie au niveau {0}",b);
    }
    
    override protected string getVietNamText()
    {
        return string.Format("Nâng cấp học viện lên level {0}",b);
    }
    
    override protected string getDutchText()
    {
        return string.Format("Upgrade Academy naar niveau {0}",b);
    }
    
    override protected string getTurkishText()
    {
        return string.Format("Akademiyi {0}.Seviyeye geliştir", b);
    }
}
