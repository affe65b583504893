/// <summary>
/// Researches a spell's next level at once, for diamonds ("si").
/// </summary>
public class SpellInstantDialog : BaseInstantDialogAdapter {
	private int diamondCost;
	private int spellType;

	public SpellInstantDialog(int diamondCost, int spellType) {
		this.diamondCost = diamondCost;
		this.spellType = spellType;
	}

	public override string getNote() {
		// The spell's current level is read from the player's spell data, keyed by the type as a
		// string; the note shows one above it.
		int lv = RuntimeCenterData.myspellData.GetInt(spellType.ToString());
		// Names resolve by spellType * 100, so type 3 looks up 300.
		return new NoteInstantBuilding(UnitNameResolver.resolve(spellType * 100).getText(), lv + 1).getText();
	}

	public override int getDiamondCost() {
		return diamondCost;
	}

	public override void onOk() {
		HomeSceneController.instance.clientInstantSpell(spellType);
	}
}
