/*
 * Produces the localized description for the equipment-evolution tiers. AchievementDesResolver
 * makes one instance per tier with its target count. Each language override places that count in
 * its own sentence through String.Format's {0} slot, which lets Japanese put it before the counter
 * word.
 */
using System;

public class DesBlackSmith101AchievementLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Formatted once by GameUtils.formatNumber in the constructor; id 103 passes 64, and every
    /// getXText call reuses the result.
    /// </summary>
    private string num;

    public DesBlackSmith101AchievementLanguage(int num)
	{
        this.num = GameUtils.formatNumber(num);
	}

	protected override string getEnglishText()
	{
		return String.Format("Evolve equipment {0} times", num);
	}

	protected override string getSpanishText()
	{
		return String.Format("Evoluciona tu equipo {0} veces", num);
	}
    
    protected override string getRussianText()
	{
		return String.Format("Улучшите экипировку {0} раза", num);
	}

	protected override string getItalianText()
	{
		return String.Format("Fai evolvere l'attrezzatura {0} volte", num);
	}

	protected override string getChineseSimpleText()
	{
		return String.Format("进行设备 {0} 次", num);
	}
	
	protected override string getChineseTradText()
	{
		return String.Format("進行設備 {0} 次", num);
	}

	protected override string getJapaneseText()
	{
		return String.Format("装備品を{0}回進化", num);
	}

	protected override string getGermanText()
	{
		return String.Format("Weiterentwickele eine Ausrüstung {0} Mal ", num);
	}
	
	protected override string getFrenchText()
	{
		return String.Format("Faites évoluer un équipement {0} fois", num);
	}
	
	protected override string getDutchText()
	{
		return String.Format("Upgrade een uitrusting {0} keer", num);
	}
}
