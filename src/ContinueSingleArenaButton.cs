/*
 * Starts the continue flow from the end screen: after the cloud-cover animation, it clears the
 * current battle and passes a new ContinueBattleAction to the battle's data adapter.
 */
using UnityEngine;

public class ContinueSingleArenaButton : MonoBehaviour {
	public BattleTurnController battleController{
		get{return BattleTurnController.getIns();}
	}

	public void clickOn(){
		CloudCoverController.show0 (CloudCoverController.Anims.cover, () => {
			// The adapter is read before cleanBattle runs, so the adapter that ran this battle
			// receives the continue request.
			IBattleAdapter adapter = battleController.battleDataAdapter;
			battleController.cleanBattle();
			ContinueBattleAction action = new ContinueBattleAction(battleController);
			adapter.continueBattle(action);
        });
        
    }
}
