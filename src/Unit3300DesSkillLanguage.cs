/// <summary>
/// Supplies the English description of bombs that damage every enemy in a blast.
/// </summary>
public class Unit3300DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Throws bombs that damage every enemy in the blast";
	}
}
