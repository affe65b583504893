/*
 * Fills its texts from an adapter that static_Show attaches right after creating the prefab,
 * before Unity runs Start, where the title, note and diamond cost are read.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks to spend diamonds to have something done at once. With too few diamonds the OK button offers
/// to get more instead.
/// </summary>
public class InstantDialog : BaseDialog {
	public Text titleText;
	public Text noteText;
	public Text costText;

	private BaseInstantDialogAdapter adapter;

	void Start() {
		titleText.text = adapter.getTitle();
		noteText.text = adapter.getNote();
		costText.text = GameUtils.formatNumber(adapter.getDiamondCost());
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2, false);
			closeDialog(gameObject);
		} else if ("OkButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button, false);
			// The adapter's cost is read again at the click, so it is checked against the diamonds
			// held at that moment; after either branch the dialog closes.
			if (SmartFoxConnection.isEnoughDiamond(adapter.getDiamondCost())) {
				adapter.onOk();
			} else {
				GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
			}
			closeDialog(gameObject);
		}
	}

	public static InstantDialog static_Show(BaseInstantDialogAdapter adapter, Transform parent) {
		GameObject go = ResourceManager.createGameObject(ResourceManager.Prefabs.Dialogs.D_INSTANTUPGRADE);
		new SetParentJob(go.transform, parent).exe();
		InstantDialog dialog = go.GetComponent<InstantDialog>();
		dialog.adapter = adapter;
		return dialog;
	}
}
