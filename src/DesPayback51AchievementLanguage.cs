/*
 * Produces the localized description for the tiers that count defeats of the Black Knight, with
 * targets 5, 15, 35 and 70. AchievementDesResolver creates one instance per tier. Each override
 * places the count in its language's sentence through String.Format's {0} slot.
 */
using System;

public class DesPayback51AchievementLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Formatted once by GameUtils.formatNumber in the constructor, so id 52 stores the text for 15
    /// and every language method reuses that string.
    /// </summary>
    private string num;
    public DesPayback51AchievementLanguage(int num)
    {
        this.num = GameUtils.formatNumber(num);
    }

    protected override string getEnglishText()
    {
        return String.Format("Defeat the Black Knight {0} time(s)", num);
    }

    protected override string getSpanishText()
    {
        return String.Format("Derrota al Caballero Negro {0} veces", num);
    }
    
    protected override string getRussianText()
    {
        return String.Format("Победите Чёрных рыцарей {0} раза", num);
    }
    
    protected override string getItalianText()
	{
		return String.Format("Sconfiggi il Cavaliere Nero {0} volte", num);
	}

	protected override string getChineseSimpleText()
	{
		return String.Format("击败黑骑士 {0} 次", num);
	}
	
	protected override string getChineseTradText()
	{
		return String.Format("擊敗黑騎士 {0} 次", num);
	}

	protected override string getJapaneseText()
	{
		return String.Format("黒騎士を{0}回打倒", num);
	}

	protected override string getGermanText()
	{
		return String.Format("Besiege die Black Knight {0} Mal", num);
	}
	
	protected override string getFrenchText()
	{
		return String.Format("Battez le Chevalier Noir {0} fois", num);
	}
		
	protected override string getDutchText()
	{
		return String.Format("Versla de Zwarte Ridder {0} keer", num);
	}
}
