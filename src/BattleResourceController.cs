using UnityEngine;

/// <summary>
/// The art the end of a battle shows, bound in the battle HUD.
/// </summary>
public class BattleResourceController : MonoBehaviour {
	public static BattleResourceController instance;
	public Sprite youWin;
	public Sprite youLose;

	void Awake() {
		instance = this;
	}
}
