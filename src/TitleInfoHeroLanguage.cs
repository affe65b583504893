/// <summary>
/// Returns the hero information title for twelve languages, each as an independent literal with no
/// fallback between overrides. The simplified and traditional Chinese overrides return identical
/// strings, kept in two places, so a change to one must be repeated in the other if they are to
/// match.
/// </summary>
public class TitleInfoHeroLanguage : BaseLanguageAdapter {
	
		#region implemented abstract members of BaseLanguageAdapter
	
		protected override string getSpanishText ()
		{
			return "Información de Heroe";
		}
	
		protected override string getRussianText ()
		{
			return "Информация о герое";
		}
	
		protected override string getEnglishText ()
		{
			return "Hero Info";
		}
	
		protected override string getItalianText ()
		{
			return "Info Eroe";
		}
	
		protected override string getChineseSimpleText ()
		{
			return "英雄信息";
		}
	
		protected override string getChineseTradText ()
		{
			return "英雄信息";
		}

    protected override string getJapaneseText()
    {
        return "ヒーローの情報";
    }

    protected override string getGermanText()
    {
        return "Info zum Held";
    }

    protected override string getFrenchText()
    {
        return "Infos Héros";
    }

    protected override string getVietNamText()
    {
        return "Thông tin Hero";
    }

    protected override string getDutchText ()
    {
        return "Held info";    
    }

    protected override string getTurkishText ()
    {
        return "Kahraman Bilgisi";    
    }
    #endregion
}
