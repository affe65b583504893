using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A land on the world map, made by LandManager.InstantiateLand from its world-map entry. A click
/// opens the dialog of an event land, or scouts a land that has an enemy.
/// </summary>
public class Land : MonoBehaviour, IPointerClickHandler {
	public Text nameText;
	public Text levelText;
	public GameObject changeEnemyButton;

	public LandV2 landV2;

	public void setSFSOject(ISFSObject o) {
		landV2 = new LandV2(o);
		nameText.text = landV2.getName();
		levelText.text = landV2.enemyLevel > 0 ? new LvLanguage().getText() + landV2.enemyLevel : string.Empty;
		bool hasEnemy = landV2.type == 1 || landV2.type == 2;
		changeEnemyButton.SetActive(hasEnemy && ChangeEnemyController.instance.canChangeEnemy(landV2.enemyLevel, o));
	}

	public void OnPointerClick(PointerEventData eventData) {
		SoundEffectController.play(SoundType.Button);
		switch (landV2.type) {
		case 1:
		case 2:
		case 3:
			WorldMapSceneController.instance.clientScoutLand(landV2.id);
			break;
		case 4:
			ShowDialogController.showBlackPortalDialog(landV2);
			break;
		case 5:
			ShowDialogController.showInvasionDialog(landV2);
			break;
		case 6:
			ShowDialogController.showExpeditionDialog(landV2);
			break;
		case 7:
			ShowDialogController.showRuinsDialog(landV2);
			break;
		case 8:
			ShowDialogController.showTrainingCampDialog(landV2);
			break;
		case 9:
			ShowDialogController.showPyramidDialog(landV2);
			break;
		}
	}

	public void onBtnChangeEnemy() {
		SoundEffectController.play(SoundType.Button);
		ChangeEnemyController.instance.sendChangeEnemyRequestToServer(landV2.id, landV2.type);
	}
}
