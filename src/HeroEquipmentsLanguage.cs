/// <summary>
/// Gives the equipment heading in twelve language overrides, Dutch and Turkish included. Each
/// returns its own fixed string and none falls back to English, so a wording change must be made in
/// each override. The methods are protected, so outside code reaches the text through
/// BaseLanguageAdapter rather than calling them directly.
/// </summary>
public class HeroEquipmentsLanguage : BaseLanguageAdapter {

	#region implemented abstract members of BaseLanguageAdapter

	protected override string getSpanishText ()
	{
		return "EQUIPOS";
	}

	protected override string getRussianText ()
	{
		return "Экипировка";
	}

	protected override string getEnglishText ()
	{
		return "EQUIPMENT";
	}

	protected override string getItalianText ()
	{
		return "Equipaggiamento";
	}

	protected override string getChineseSimpleText ()
	{
		return "设备";
	}

	protected override string getChineseTradText ()
	{
		return "設備";
	}

    protected override string getJapaneseText()
    {
        return "装備";
    }

    protected override string getGermanText()
    {
        return "Ausrüstung";
    }

    protected override string getFrenchText()
    {
        return "Équipements";
    }

    protected override string getVietNamText()
    {
        return "TRANG BỊ";
    }

    protected override string getDutchText ()
    {
        return "Uitrusting";    
    }

    protected override string getTurkishText ()
    {
        return "Ekipmanlar";    
    }
    #endregion
}
