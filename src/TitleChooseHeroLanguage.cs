/// <summary>
/// Returns the "Choose Hero" title in twelve language overrides, each a separate literal. The Dutch
/// override returns the same text as English but as its own copy, so editing getEnglishText does
/// not change it. This class uses no region block, but it overrides the same hooks as the other
/// adapters.
/// </summary>
public class TitleChooseHeroLanguage : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
            return "Choose Hero";
	}

	protected override string getSpanishText ()
	{
		return "Escoger héroe";
	}

	protected override string getRussianText ()
	{
		return "Выбор героя";
	}

	protected override string getItalianText ()
	{
			return "Scegli un Eroe";
	}

	protected override string getChineseSimpleText ()
	{
		return "选择英雄";
	}

	protected override string getChineseTradText ()
	{
		return "選擇英雄";
	}

    protected override string getJapaneseText()
    {
        return "ヒーローの選択";
    }

    protected override string getGermanText()
    {
        return "Wähle einen Helden";
    }

    protected override string getFrenchText()
    {
        return "Choisir un héros";
    }

    protected override string getVietNamText()
    {
        return "Chọn Hero";
    }

    protected override string getDutchText ()
    {
        return "Choose Hero";    
    }

    protected override string getTurkishText ()
    {
        return "Kahraman seç";    
    }
}
