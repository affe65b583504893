/// <summary>
/// Left label of the wheat field's capacity row.
/// </summary>
public class Left2WheatFieldInfo : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Food capacity";
	}
}
