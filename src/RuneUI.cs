using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A rune placed on a rune tower in the home scene, shown until it expires. Its buttons open the
/// rune's info and the reclaim dialog.
/// </summary>
public class RuneUI : MonoBehaviour {

	public const string PREFAB = "Prefabs/Buildings/Rune/Rune";

	public Image Rune;

	public ISFSObject runeData;
	public string runeID;
	public RisingTimer timer;
	private int bId;

	/// <summary>
	/// Puts a rune's view on the rune tower bId.
	/// </summary>
	public static RuneUI spawn(int bId, ISFSObject rune, Transform parent) {
		GameObject go = ResourceManager.createGameObject(PREFAB);
		new SetParentJob(go.transform, parent).exe();
		RuneUI runeUI = go.GetComponent<RuneUI>();
		runeUI.setData(bId, rune);
		return runeUI;
	}

	public void setData(int bId, ISFSObject rune) {
		this.bId = bId;
		runeData = rune;
		runeID = rune.GetUtfString(GameDefine.Rune.R_UUID_STRING);
		gameObject.name = runeID;
		Rune.sprite = RuneManager.getRuneSprite(rune);
		timer = new RisingTimer(SmartFoxConnection.serverTime, rune.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG));
	}

	void Update() {
		timer.updateMe();
	}

	public void showInfo() {
		RuneInfo.static_show(this, OverlayCanvasController.getIns().transform);
	}

	public void reclaim() {
		ReclaimRuneDialog.static_show(OverlayCanvasController.getIns().transform, bId, this);
	}
}
