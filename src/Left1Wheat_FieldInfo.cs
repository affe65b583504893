/// <summary>
/// Left label of the wheat field's production row.
/// </summary>
public class Left1Wheat_FieldInfo : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Food per hour";
	}
}
