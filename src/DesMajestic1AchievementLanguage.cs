/*
 * Produces the localized description for the castle-level tiers, with target levels 3, 10, 20 and
 * 25 from AchievementDesResolver. Each language method inserts the level into its own sentence
 * through String.Format's {0} placeholder, so the number's position can differ per language.
 */
using System;

public class DesMajestic1AchievementLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Formatted by GameUtils.formatNumber once per instance, even though these targets are small
    /// levels, so every tier is shown through the same number formatting.
    /// </summary>
    private string num;
    public DesMajestic1AchievementLanguage(int num)
    {
        this.num = GameUtils.formatNumber(num);
    }

    protected override string getEnglishText()
    {
        return String.Format("Upgrade castle to level {0}", num);
    }

    protected override string getSpanishText()
    {
        return String.Format("Mejorar castillo a nivel {0}", num);
    }
    
    protected override string getRussianText()
    {
        return String.Format("Доведите замок до уровня {0}", num);
    }
    
    protected override string getItalianText()
	{
		return String.Format("Aggiorna il Castello al livello {0}", num);
	}

	protected override string getChineseSimpleText()
	{
		return String.Format("将城堡升级至 {0} 级", num);
	}
	
	protected override string getChineseTradText()
	{
		return String.Format("將城堡升級至 {0} 級", num);
	}

	protected override string getJapaneseText()
	{
		return String.Format("城塞をレベル{0}にアップグレード", num);
	}

	protected override string getGermanText()
	{
		return String.Format("Verbesserung des Schlosses auf Level {0} ", num);
	}
	
	protected override string getFrenchText()
	{
		return String.Format("Améliorez le château au niveau {0}", num);
	}
	
	protected override string getDutchText()
	{
		return String.Format("Upgrade kasteel naar level {0}", num);
	}
}
