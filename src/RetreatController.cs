/*
 * Retreat button: it flags the battle to retreat, retreats at once only during the UseSpell step,
 * then hides itself.
 */
using UnityEngine;

public class RetreatController: MonoBehaviour {

	private BattleTurnController battleController {
		get {
			return BattleTurnController.getIns();
		}
	}

	public void clicked() {
		SoundEffectController.spawn0(SoundType.Button);
		battleController.willRetreat = true;
		if (battleController.battleStep == BattleStep.UseSpell) {
			battleController.retreat(); // trốn luôn
		}
		this.gameObject.SetActive(false);
	}

}
