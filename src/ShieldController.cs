using UnityEngine;
using Sfs2X.Entities.Variables;

/// <summary>
/// The HUD's shield: counts down the time the shield has left ("shield_time", the server time it
/// ends), and a tap opens or closes its info popup.
/// </summary>
public class ShieldController : MonoBehaviour {
	public const string POPUP_PATH = "Prefabs/Dialogs/InfoDIalog/ShieldInfoPopup";

	public TimerCoolDown timer;
	/// <summary>False while the popup is open; the popup sets it back when it is destroyed.</summary>
	public bool showInfo = true;

	private ShieldInfoPopup popup;

	void Start() {
		UserVariable v = SmartFoxConnection.getMe().GetVariable("shield_time");
		long end = v == null || v.IsNull() ? 0 : (long)v.GetDoubleValue();
		if (end > SmartFoxConnection.serverTime) {
			timer.initNetworking();
			timer.startTimer(end, TimerType.ShieldTimer);
		}
	}

	public void showInfoPopup() {
		if (showInfo) {
			showInfo = false;
			popup = ResourceManager.createGameObject(POPUP_PATH).GetComponent<ShieldInfoPopup>();
			new SetParentJob(popup.transform, OverlayCanvasController.getIns().transform).exe();
			popup.setPosition(transform.position, this);
		} else if (popup != null) {
			Destroy(popup.gameObject);
		}
	}
}
