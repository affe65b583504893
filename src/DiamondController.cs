using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The HUD's diamond counter. Flying diamonds end at its icon, and its panel is then drawn above
/// them.
/// </summary>
public class DiamondController : MonoBehaviour {
	public Text text;
	public Transform icon;
	public Transform diamondPanel;

	private static DiamondController ins;

	public static DiamondController getIns() {
		return ins;
	}

	void Awake() {
		ins = this;
	}

	void Update() {
		text.text = GameUtils.formatNumber(SmartFoxConnection.diamond);
	}
}
