/// <summary>
/// Left label of the gunship's row: the spells it carries.
/// </summary>
public class SpellCapacityLanguage : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Spell capacity";
	}
}
