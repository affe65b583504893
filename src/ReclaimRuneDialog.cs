/*
 * Runs the confirmation dialog for removing a rune from a building. static_show loads the panel
 * prefab from Resources, parents it and calls setData. setData fills the four captions and stores
 * the building id and the rune. clickOn then either just closes the panel, or sends the removal
 * request for that rune and closes. setData must run before any click, because the action button
 * reads both stored values.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReclaimRuneDialog : BaseDialog {

	public const string D_RECLAIM = "Prefabs/Dialogs/ReclaimRuneDialog/ReclaimRunePanel";

	public Text textTile;
	public Text Note;
	public Text textCancel;
	public Text textReclaim;
	public Text num;
	public Image gem;

	private int buildingId;
	private RuneUI rune;

	public ReclaimRuneDialog() {
	}

	public void setData(int buildingId, RuneUI rune) {
		textCancel.text = new CancelLanguage().getText();
		textReclaim.text = new RemoveLanguage().getText();
		Note.text = new DoYouWantRemoveRune().getText();
		textTile.text = new TitleRemoveRune().getText();

		this.rune = rune;
		this.buildingId = buildingId;
	}
	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2);
			closeDialog(this.gameObject);
		} else if ("ActionButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button);
			HomeSceneController.instance.clientRemoveRune(buildingId, rune.runeID);
			closeDialog(this.gameObject);
		}
	}

	public static void static_show(Transform parent, int buildingId, RuneUI rune) {
		GameObject objPrefab = Resources.Load<GameObject>(D_RECLAIM);
		GameObject obj = Instantiate(objPrefab);
		new SetParentJob(obj.transform, parent).exe();

		ReclaimRuneDialog dialog = obj.GetComponent<ReclaimRuneDialog>();
		dialog.setData(buildingId, rune);
	}
}
