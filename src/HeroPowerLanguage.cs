/// <summary>
/// Returns the word for power in twelve language overrides, Dutch and Turkish included. Each
/// override is an independent literal, so editing the English one does not affect the others,
/// unlike the hero title adapters above that delegate to getEnglishText. The protected methods are
/// reached through BaseLanguageAdapter.
/// </summary>
public class HeroPowerLanguage : BaseLanguageAdapter {

	#region implemented abstract members of BaseLanguageAdapter

	protected override string getSpanishText ()
	{
		return "Poder";
	}

	protected override string getRussianText ()
	{
		return "Сила";
	}

	protected override string getEnglishText ()
	{
		return "Power";
	}

	protected override string getItalianText ()
	{
        return "Potenza";
	}

	protected override string getChineseSimpleText ()
	{
		return "功率";
	}

	protected override string getChineseTradText ()
	{
		return "功率";
	}

    protected override string getJapaneseText()
    {
        return "パワー";
    }

    protected override string getGermanText()
    {
        return "Power";
    }

    protected override string getFrenchText()
    {
        return "Puissance";
    }

    protected override string getVietNamText()
    {
        return "Sức Mạnh";
    }

    protected override string getDutchText ()
    {
        return "Kracht";    
    }

    protected override string getTurkishText ()
    {
        return "Güç";    
    }
    #endregion
}
