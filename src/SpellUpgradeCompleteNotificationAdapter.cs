/// <summary>
/// Announces a finished spell upgrade; name and level fill the text, as in "Heal upgraded to level
/// 4".
/// </summary>
public class SpellUpgradeCompleteNotificationAdapter : BaseNotificationAdapter {
	private string spellName;
	private int level;

	public SpellUpgradeCompleteNotificationAdapter(string spellName, int level) {
		this.spellName = spellName;
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("{0} upgraded to level {1}", spellName, level);
	}
}
