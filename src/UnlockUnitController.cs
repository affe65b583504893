using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panel that shows a newly unlocked unit; a tap closes it, and opened from a battle's end
/// (comebackScene 1) it then leaves the battle.
/// </summary>
public class UnlockUnitController : MonoBehaviour {
	public const string PREFAB = "Prefabs/Dialogs/UnlockDialog/UnlockUnit";

	public Text text_Name;
	public int comebackScene;
	public Transform unitAnchor;

	public static void show(Transform parent, int unitType) {
		GameObject go = ResourceManager.createGameObject(PREFAB);
		new SetParentJob(go.transform, parent, false, false).exe();
		go.GetComponent<UnlockUnitController>().setData(unitType);
	}

	public void setData(int unitType) {
		BaseLanguageAdapter name = UnitNameResolver.resolve(unitType * 100);
		if (name != null) {
			text_Name.text = name.getText();
		}
		UnitManager.InstantiateUnit(unitType, "Blue", unitAnchor, true);
	}

	public void close() {
		Destroy(gameObject);
		if (comebackScene == 1) {
			BattleTurnController.getIns().closeBattleScene();
		}
	}
}
