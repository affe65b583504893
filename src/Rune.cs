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

	public void setRuneData(int index, ISFSObject runeData, bool show) {
		this.index = index;
		runeUI = new RuneUI();
		runeUI.runeData = runeData;
		gameObject.SetActive(show);
	}

	/// <summary>
	/// Shows the rune, its picture made from the rune view the first time.
	/// </summary>
	public void loadRune(bool show) {
		if (runeUI.Rune == null) {
			GameObject ui = ResourceManager.createGameObject("Prefabs/Buildings/Rune/UI_Rune");
			new SetParentJob(ui.transform, myTranform, false, false).exe();
			runeUI.Rune = ui.transform.Find("Rune").GetComponent<Image>();
			string name = RuneManager.getRunePath(runeUI.runeData.GetInt(GameDefine.Rune.R_TYPE_INT), runeUI.runeData.GetInt(GameDefine.Rune.R_GEM_INT));
			runeUI.Rune.sprite = AtlasController.instance.runeAtlas.getSpriteByName(name);
		}
		gameObject.SetActive(show);
	}

	public void OnPointerClick(PointerEventData eventData) {
		SoundEffectController.spawn0(SoundType.Button);
		BattleScoutController.getIns().showRuneInfo(this);
	}
}
