/*
 * Starts the first turn when the start button is pressed. It stops the start and scout cooldowns,
 * disables the button, and slides the main camera to x = 0 with iTween. When the slide ends it
 * calls startFirstTurn, hides itself and re-enables the button. Presses during a replay only play
 * the click sound.
 */
using UnityEngine;
using UnityEngine.UI;
using DragonUnity.Define;

[RequireComponent(typeof(Button))]
public class StartBattleHandler : MonoBehaviour {

	public Button button;
	public Transform mainCameraTransform;
	Vector3 forward;
	BattleTurnController battleController { get { return BattleTurnController.getIns(); }}

	// Use this for initialization
	void Start () {
		button = GetComponent<Button>();
		button.onClick.AddListener(() => {
			startBattle();
		});
	}

	void OnEnable(){
		mainCameraTransform = Camera.main.transform;
	}

	public void startBattle(){
		SoundEffectController.spawn0(SoundType.Button);
		if(battleController.battleDataAdapter.isReplayBattle) return;
		
		battleController.battleStartCooldownController.forceStop();
		battleController.battleScoutCooldownController.forceStop();
		
		button.interactable = false;
		// Exact comparison: a camera already at x = 0 skips the tween and the turn starts
		// immediately.
		if(mainCameraTransform.position.x==0f){
			oncomplete();
		}
		else{
			// iTween calls oncomplete by its string name on this object, so renaming that method
			// breaks the callback silently.
			iTween.MoveTo(mainCameraTransform.gameObject, iTween.Hash(
				"x", 0, 
				"speed", 25f, 
				"easetype", iTween.EaseType.linear,
				"oncomplete", "oncomplete",
				"oncompletetarget", this.gameObject
				));
		}
	}

	void oncomplete(){
		battleController.startFirstTurn();
		this.gameObject.SetActive(false);
		button.interactable = true;
	}
}
