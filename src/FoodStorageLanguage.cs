/// <summary>
/// Gives the English name "Food Storage" through the shared language adapter.
/// </summary>
public class FoodStorageLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Food Storage";
	}
}
