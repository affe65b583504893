/// <summary>
/// Supplies the English display name of the Reaper Warship.
/// </summary>
public class ReaperWarshipLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Reaper Warship";
	}
}
