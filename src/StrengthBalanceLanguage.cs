/// <summary>
/// Provides the title for the scout screen's strength balance slider in each supported language, as
/// fixed literals returned by BaseLanguageAdapter overrides. BattleScoutController reads it through
/// getText once, when it starts, and does not refresh it afterwards.
/// </summary>
public class StrengthBalanceLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Strength Balance";
	}

	protected override string getSpanishText()
	{
		return "Balance de fuerza";
	}

	protected override string getRussianText()
	{
		return "Баланс сил";
	}

	protected override string getItalianText()
	{
		return "Bilancio di Forza";
	}

	protected override string getChineseSimpleText()
	{
		return "力量平衡";
	}

	protected override string getChineseTradText()
	{
		return "力量平衡";
	}

	protected override string getJapaneseText()
	{
		return "戦闘力バランス";
	}

	protected override string getGermanText()
	{
		return "Ausgewogenheit der Stärke";
	}

	protected override string getFrenchText()
	{
		return "Équilibre de force";
	}

	protected override string getVietNamText()
	{
		return "Độ cân bằng sức mạnh";
	}

	protected override string getDutchText()
	{
		return "Kracht balans";
	}

	protected override string getTurkishText()
	{
		return "Güç Dengesi";
	}
}
