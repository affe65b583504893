/*
 * Produces the localized description for the tiers that count defeated dark-portal waves, with
 * targets from 5 to 100000. The resolver builds one instance per tier. Each override fills
 * String.Format's {0} slot with the preformatted count, so its position can follow each language's
 * word order.
 */
using System;

public class DesRegnofUndead111AchievementLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Holds GameUtils.formatNumber's output for the target; id 114 passes 100000. It is computed
    /// once in the constructor and shared by every language method.
    /// </summary>
    private string num;
    public DesRegnofUndead111AchievementLanguage(int num)
    {
        this.num = GameUtils.formatNumber(num);
    }

    protected override string getEnglishText()
    {
        return String.Format("Defeat {0} dark portal waves", num);
    }

    protected override string getSpanishText()
    {
        return String.Format("Derrota {0} olas del Portal Oscuro", num);
    }
    
    protected override string getRussianText()
    {
        return String.Format("Отбейте {0} волн врагов из тёмного портала", num);
    }
    
    protected override string getItalianText()
	{
		return String.Format("Difendi {0} onde di attacco al portale", num);
	}

	protected override string getChineseSimpleText()
	{
		return String.Format("击败 {0} 个黑暗的入口波", num);
	}
	
	protected override string getChineseTradText()
	{
		return String.Format("擊敗 {0} 個黑暗的入口波", num);
	}

	protected override string getJapaneseText()
	{
		return String.Format("{0}回ダークポータルを撃破", num);
	}

	protected override string getGermanText()
	{
		return String.Format("Besiege {0} Angriffswellen des dunklen Portals ", num);
	}
	
	protected override string getFrenchText()
	{
		return String.Format("Battez {0} vagues du portail noir", num);
	}
		
	protected override string getDutchText()
	{
		return String.Format("Versla {0} Donkere portaal golven", num);
	}
}
