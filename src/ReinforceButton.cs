using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reinforces the casualties of every army type at once, their gold shown on the button; gold
/// short → spend diamonds for the rest.
/// </summary>
public class ReinforceButton : MonoBehaviour {
	public Button button;
	public Text text_Gold;

	void OnEnable() {
		check();
	}

	/// <summary>
	/// Prices what is left to reinforce; the button works while there is some.
	/// </summary>
	public void check() {
		int gold = new ReinforcementInstantAllCalculator().getGoldTotal();
		text_Gold.text = GameUtils.formatNumber(gold);
		button.interactable = gold > 0;
	}

	public void onClick() {
		SoundEffectController.spawn0(SoundType.Button);
		UnitPriceCalculator calculator = new UnitPriceCalculator();
		ReinforceSpendDiamondDialog adapter = new ReinforceSpendDiamondDialog(calculator.units, calculator, this);
		if (calculator.getMissingGold() > 0) {
			SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
		} else {
			// With the gold at hand the adapter reinforces at once, for no diamond.
			adapter.onClick();
		}
	}
}
