/// <summary>
/// Supplies the English description of a gate shield against magic damage.
/// </summary>
public class Unit5300DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "A magic shield protects the gate from magic damage";
	}
}
