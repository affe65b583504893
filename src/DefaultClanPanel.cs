using UnityEngine;

/// <summary>
/// My Clan for a player with no clan: create one, or go find one.
/// </summary>
public class DefaultClanPanel : MonoBehaviour {
	public SetClanInfo setClanInfo;

	public void show() {
		gameObject.SetActive(true);
	}

	public void hide() {
		gameObject.SetActive(false);
	}

	public void createClan() {
		SoundEffectController.spawn0(SoundType.Button, false);
		hide();
		setClanInfo.create();
	}
}
