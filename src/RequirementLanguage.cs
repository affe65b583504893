/// <summary>
/// Supplies the English heading word for a requirement.
/// </summary>
public class RequirementLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Requirement";
	}
}
