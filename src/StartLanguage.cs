/// <summary>
/// Supplies the start button label for each supported language. The scout screen sets it when it
/// starts and again in setData for normal battles, while replays replace it with the fixed word
/// "Replay".
/// </summary>
public class StartLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Start";
	}

	protected override string getSpanishText()
	{
		return "Comenzar";
	}

	protected override string getRussianText()
	{
		return "Начать";
	}

	protected override string getItalianText()
	{
		return "Inizia";
	}

	protected override string getChineseSimpleText()
	{
		return "开始";
	}

	protected override string getChineseTradText()
	{
		return "開始";
	}

	protected override string getJapaneseText()
	{
		return "開始";
	}

	protected override string getGermanText()
	{
		return "Starten";
	}

	protected override string getFrenchText()
	{
		return "Commencer";
	}

	protected override string getVietNamText()
	{
		return "Bắt Đầu";
	}

	protected override string getDutchText()
	{
		return "Start";
	}

	protected override string getTurkishText()
	{
		return "Başla";
	}
}
