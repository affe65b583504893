using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A rune shown beside its side's army before the fight; touching it shows what it does.
/// </summary>
public class Rune : MonoBehaviour, IPointerClickHandler {
	public Transform myTranform;
	public RuneUI runeUI;
	public int index;
	private ISFSObject runeData;

	public void setRuneData(int index, ISFSObject runeData, bool show) {
		this.index = index;
		this.runeData = runeData;
		gameObject.SetActive(show);
	}

	/// <summary>
	/// Shows the rune, its picture made from the rune view the first time.
	/// </summary>
	public void loadRune(bool show) {
		if (runeUI == null) {
			GameObject ui = ResourceManager.createGameObject("Prefabs/Buildings/Rune/UI_Rune");
			new SetParentJob(ui.transform, myTranform, false, false).exe();
			runeUI = ui.AddComponent<RuneUI>();
			runeUI.Rune = ui.transform.Find("Rune").GetComponent<Image>();
			runeUI.setData(0, runeData);
		}
		gameObject.SetActive(show);
	}

	public void OnPointerClick(PointerEventData eventData) {
		SoundEffectController.spawn0(SoundType.Button);
		BattleScoutController.getIns().showRuneInfo(this);
	}
}
