using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panel that shows a newly unlocked hero; a tap closes it, and opened from a battle's end
/// (comebackScene 1) it then leaves the battle.
/// </summary>
public class UnlockHeroController : MonoBehaviour {
	public const string PREFAB = "Prefabs/Dialogs/UnlockDialog/UnlockHero";

	public Text text_Name;
	public int comebackScene;
	public Transform heroAnchor;

	public static void show(Transform parent, int heroId) {
		GameObject go = ResourceManager.createGameObject(PREFAB);
		new SetParentJob(go.transform, parent, false, false).exe();
		go.GetComponent<UnlockHeroController>().setData(heroId);
	}

	public void setData(int heroId) {
		BaseLanguageAdapter name = HeroNameResolver.resolve(heroId);
		if (name != null) {
			text_Name.text = name.getText();
		}
		HeroManager.InstantiateHero(heroId, heroAnchor);
	}

	public void close() {
		Destroy(gameObject);
		if (comebackScene == 1) {
			BattleTurnController.getIns().closeBattleScene();
		}
	}
}
