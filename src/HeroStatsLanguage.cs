/// <summary>
/// Returns the stats heading for twelve languages, each as its own literal with no delegation
/// between overrides. Casing differs between languages: for example, English and Vietnamese are
/// uppercase while French is "Stats". Any change of case or wording therefore has to be made in
/// each override rather than in one place.
/// </summary>
public class HeroStatsLanguage : BaseLanguageAdapter {

	#region implemented abstract members of BaseLanguageAdapter

	protected override string getSpanishText ()
	{
		return "Estadísticas";
	}

	protected override string getRussianText ()
	{
		return "Рукопашная Сила";
	}

	protected override string getEnglishText ()
	{
		return "STATS";
	}

	protected override string getItalianText ()
	{
		return "Statistiche";
	}

	protected override string getChineseSimpleText ()
	{
		return "统计";
	}

	protected override string getChineseTradText ()
	{
		return "統計";
	}

    protected override string getJapaneseText()
    {
        return "能力";
    }

    protected override string getGermanText()
    {
        return "Statistiken";
    }

    protected override string getFrenchText()
    {
        return "Stats";
    }

    protected override string getVietNamText()
    {
        return "THÔNG TIN";
    }

    protected override string getDutchText ()
    {
        return "Statistieken";    
    }

    protected override string getTurkishText ()
    {
        return "İstatistikler";    
    }

    #endregion
}
