using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Variables;

/// <summary>
/// The HUD's tickets: how many the player has ("ticket") and the countdown to the next one
/// ("ticket_time", the server time it comes); a tap opens or closes the info popup.
/// </summary>
public class TicketController : MonoBehaviour {
	public const string POPUP_PATH = "Prefabs/Dialogs/InfoDIalog/TicketInfoPopUp";

	public Text text;
	public TimerCoolDown timer;
	/// <summary>False while the popup is open; the popup sets it back when it is destroyed.</summary>
	public bool showInfo = true;

	private TicketInfoPopUp popup;

	void Start() {
		text.text = GameUtils.formatNumber((int)getVariable("ticket"));
		long end = getVariable("ticket_time");
		if (end > SmartFoxConnection.serverTime) {
			timer.initNetworking();
			timer.startTimer(end, TimerType.TicketTimer);
		}
	}

	private static long getVariable(string name) {
		UserVariable v = SmartFoxConnection.getMe().GetVariable(name);
		return v == null || v.IsNull() ? 0 : (long)v.GetDoubleValue();
	}

	public void showInfoPopup() {
		if (showInfo) {
			showInfo = false;
			popup = ResourceManager.createGameObject(POPUP_PATH).GetComponent<TicketInfoPopUp>();
			new SetParentJob(popup.transform, OverlayCanvasController.getIns().transform).exe();
			popup.setPosition(transform.position, this);
		} else if (popup != null) {
			Destroy(popup.gameObject);
		}
	}
}
