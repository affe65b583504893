/// <summary>
/// Left label of the gold mine's production row.
/// </summary>
public class GoldPerHourLanguage : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Gold per hour";
	}
}
