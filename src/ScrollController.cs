using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Variables;

/// <summary>
/// The HUD's scrolls: how many the player has ("scroll"); a tap opens or closes the info popup.
/// </summary>
public class ScrollController : MonoBehaviour {
	public const string POPUP_PATH = "Prefabs/Dialogs/InfoDIalog/ScrollInfoPopUp";

	public Text text;
	/// <summary>False while the popup is open; the popup sets it back when it is destroyed.</summary>
	public bool showInfo = true;

	private ScrollInfoPopUp popup;

	void Start() {
		UserVariable v = SmartFoxConnection.getMe().GetVariable("scroll");
		text.text = GameUtils.formatNumber(v == null || v.IsNull() ? 0 : v.GetIntValue());
	}

	public void showInfoPopup() {
		if (showInfo) {
			showInfo = false;
			popup = ResourceManager.createGameObject(POPUP_PATH).GetComponent<ScrollInfoPopUp>();
			new SetParentJob(popup.transform, OverlayCanvasController.getIns().transform).exe();
			popup.setPosition(transform.position, this);
		} else if (popup != null) {
			Destroy(popup.gameObject);
		}
	}
}
