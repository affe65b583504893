/// <summary>
/// Supplies the English display name of the Reaper Garrison.
/// </summary>
public class ReaperGarrisionLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Reaper Garrison";
	}
}
