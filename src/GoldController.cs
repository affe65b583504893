using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The HUD's gold counter: the player's gold out of what the storages hold. Flying gold ends at its
/// icon.
/// </summary>
public class GoldController : MonoBehaviour {
	public Text text;
	public Transform icon;

	private static GoldController ins;

	public static GoldController getIns() {
		return ins;
	}

	void Awake() {
		ins = this;
	}

	void Update() {
		text.text = GameUtils.formatNumber(SmartFoxConnection.gold) + "/" + GameUtils.formatNumber(SmartFoxConnection.goldQuota);
	}

	/// <summary>A tap on the counter tells what the storages hold at most.</summary>
	public void showInfo() {
		TouchShowInfoController.show(icon.position, new Left1CastleInfo().getText() + ": " + GameUtils.formatNumber(SmartFoxConnection.goldQuota));
	}
}
