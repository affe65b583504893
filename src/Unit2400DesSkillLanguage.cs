/// <summary>
/// Supplies the English description of trading its own health for much more damage.
/// </summary>
public class Unit2400DesSkillLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Sacrifices part of its own health to deal much more damage";
	}
}
