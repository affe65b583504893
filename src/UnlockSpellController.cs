using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panel that shows a newly unlocked spell (one view a spell, holding its art); a tap closes it,
/// and opened from a battle's end (comebackScene 1) it then leaves the battle.
/// </summary>
public class UnlockSpellController : MonoBehaviour {
	public Text text_Name;
	public int comebackScene;

	public static void show(Transform parent, int spellType) {
		GameObject go = ResourceManager.createGameObject("Prefabs/Dialogs/UnlockDialog/" + spellType * 100 + "/UnlockSpell");
		new SetParentJob(go.transform, parent, false, false).exe();
		go.GetComponent<UnlockSpellController>().setData(spellType);
	}

	public void setData(int spellType) {
		BaseLanguageAdapter name = UnitNameResolver.resolve(spellType * 100);
		if (name != null) {
			text_Name.text = name.getText();
		}
	}

	public void close() {
		Destroy(gameObject);
		if (comebackScene == 1) {
			BattleTurnController.getIns().closeBattleScene();
		}
	}
}
