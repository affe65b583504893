/// <summary>
/// Language adapter whose English text is the label "Market Stall".
/// </summary>
public class MarketStallLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Market Stall";
	}
}
