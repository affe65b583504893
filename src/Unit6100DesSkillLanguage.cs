/// <summary>
/// Supplies the English description of cannon fire into the middle of the enemy lines.
/// </summary>
public class Unit6100DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Fires cannonballs into the middle of the enemy lines, damaging every enemy in the blast";
	}
}
