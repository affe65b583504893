using UnityEngine;

/// <summary>
/// Asks the server to start a clan war against another clan.
/// </summary>
public class StartClanWarDialog : BaseDialog {
	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button2);
			closeDialog(gameObject);
		} else if ("StartButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button);
			ClanWarService.startClanWar();
			closeDialog(gameObject);
		}
	}
}
