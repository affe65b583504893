/// <summary>
/// Left label of the warship's troop capacity row.
/// </summary>
public class Left1WarShipInfo : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Troop capacity";
	}
}
