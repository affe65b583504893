using UnityEngine;
using Sfs2X.Entities;
using UnityEngine.UI;

/// <summary>
/// The HUD's food counter: the player's food out of what the storages hold. Flying food ends at its
/// icon.
/// </summary>
public class FoodController : MonoBehaviour {
	public Text text;
	public Transform icon;

	private static FoodController ins;

	public static FoodController getIns() {
		return ins;
	}

	void Awake() {
		ins = this;
	}

	void Update() {
		User me = SmartFoxConnection.getMe();
		text.text = GameUtils.formatNumber(UserController.getUserFood(me)) + "/" + GameUtils.formatNumber(UserController.getUserFoodQuota(me));
	}

	/// <summary>A tap on the counter tells what the storages hold at most.</summary>
	public void showInfo() {
		TouchShowInfoController.show(icon.position, new Left2CastleInfo().getText() + ": " + GameUtils.formatNumber(UserController.getUserFoodQuota(SmartFoxConnection.getMe())));
	}
}
