/// <summary>
/// Returns "Hero" translated in eleven overrides, each a fixed string with no fallback to English.
/// Vietnamese has no override here, so its text comes from BaseLanguageAdapter. German and Dutch
/// return the same word "Held" as separate literals, so changing one leaves the other as it is.
/// </summary>
public class HeroLanguage : BaseLanguageAdapter {

	#region implemented abstract members of BaseLanguageAdapter

	protected override string getSpanishText ()
	{
		return "Héroe";
	}

	protected override string getRussianText ()
	{
		return "герое";
	}

	protected override string getEnglishText ()
	{
		return "Hero";
	}

	protected override string getItalianText ()
	{
		return "Eroe";
	}

	protected override string getChineseSimpleText ()
	{
		return "英雄";
	}

	protected override string getChineseTradText ()
	{
		return "英雄";
	}

    protected override string getJapaneseText()
    {
        return "ヒーロー";
    }

    protected override string getGermanText()
    {
        return "Held";
    }

    protected override string getFrenchText()
    {
        return "Héros";
    }

    protected override string getDutchText ()
    {
        return "Held";    
    }

    protected override string getTurkishText ()
    {
        return "Kahraman";    
    }
    #endregion
}
