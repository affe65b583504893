using Sfs2X.Entities.Variables;
using UnityEngine;

/// <summary>
/// Submits the player's defence pattern in the clan war, for its cost in scrolls; scrolls the
/// player lacks are offered for diamonds. Hidden once submitted.
/// </summary>
public class SubmitDefPatternButton : MonoBehaviour {
	public static SubmitDefPatternButton instance { get; private set; }

	public int patternId;
	public int scroll;

	private void Awake() {
		instance = this;
	}

	private void OnDestroy() {
		instance = null;
	}

	public void onClick() {
		SoundEffectController.play(SoundType.Button);
		UserVariable v = SmartFoxConnection.getMe().GetVariable("scroll");
		int myScroll = v == null ? 0 : v.GetIntValue();
		if (myScroll >= scroll) {
			ClanWarService.submitDefPattern(patternId, ClanWarController.instance.getAllTroopsSubmitPattern(), scroll);
			gameObject.SetActive(false);
		} else {
			SpendDiamondDialog.static_Show(new SubmitDefPatternSpendDiamondDialogAdapter(scroll - myScroll, patternId, scroll), OverlayCanvasController.getIns().transform);
		}
	}
}
