/*
 * Produces the localized description for the stronghold-destruction tiers. The resolver gives each
 * tier its own instance and target count. Each override drops the count into a sentence for its
 * language, so the number can sit wherever that language's word order needs it.
 */
using System;

public class DesConqueror31AchievementLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Holds GameUtils.formatNumber's text for the tier's target, for example 500 for id 33,
    /// formatted once and shared by all overrides.
    /// </summary>
    private string num;
    public DesConqueror31AchievementLanguage(int num)
	{
        this.num = GameUtils.formatNumber(num);
	}

	protected override string getEnglishText()
	{
		return String.Format("Destroy {0} enemy stronghold", num);
	}

	protected override string getSpanishText()
	{
		return String.Format("Destruye {0} fortalezas enemigas", num);
	}

    protected override string getRussianText()
    {
        return String.Format("Уничтожьте {0} вражеских крепостей", num);
    }
    
    protected override string getItalianText()
	{
		return String.Format("Distriggu {0} roccaforti nemiche", num);
	}

	protected override string getChineseSimpleText()
	{
		return String.Format("摧毁 {0} 个敌方据点", num);
	}
	
	protected override string getChineseTradText()
	{
		return String.Format("摧毀 {0} 個敵方據點", num);
	}

	protected override string getJapaneseText()
	{
		return String.Format("敵の拠点を{0}つ破壊", num);
	}

	protected override string getGermanText()
	{
		return String.Format("Zerstöre {0} gegnerische Festungen  ", num);
	}
	
	protected override string getFrenchText()
	{
		return String.Format("Détruisez {0} bastions ennemis ", num);
	}
		
	protected override string getDutchText()
	{
		return String.Format("Vernietig {0} vijandelijke bolwerken", num);
	}
}
