using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A countdown of the scout screen: when it runs out the fight starts as if the player had pressed
/// start (a replay starts on its own).
/// </summary>
public class BattleCooldownController : MonoBehaviour {
	public Text timeText;
	public float seconds;
	private float remain;
	private bool running;

	public void startCooldown() {
		remain = seconds;
		running = true;
		gameObject.SetActive(true);
	}

	public void forceStop() {
		running = false;
		gameObject.SetActive(false);
	}

	void Update() {
		if (!running) {
			return;
		}
		remain -= Time.deltaTime;
		timeText.text = Mathf.CeilToInt(remain).ToString();
		if (remain <= 0) {
			forceStop();
			BattleTurnController controller = BattleTurnController.getIns();
			if (controller.battleDataAdapter.isReplayBattle) {
				controller.startFirstTurn();
			} else {
				controller.startBattleHandler.startBattle();
			}
		}
	}
}
