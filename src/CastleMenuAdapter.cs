using System.Collections.Generic;

/// <summary>
/// The headquarters' menu: the building's actions and its info.
/// </summary>
public class CastleMenuAdapter : BuildingMenuAdapter {
	public CastleMenuAdapter(BuildingV2 b) : base(b) {
	}

	public override List<string> getButtons() {
		List<string> buttons = base.getButtons();
		buttons.Add("InfoButton");
		return buttons;
	}

	protected override BaseInfoDialogAdapter getInfoAdapter() {
		return new CastleInfoDialogAdapter(b);
	}
}
