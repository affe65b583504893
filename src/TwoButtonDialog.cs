/*
 * Generic confirmation dialog whose texts and button actions all come from a
 * BaseTwoButtonDialogAdapter. static_Show loads the prefab, parents it and sets the adapter, and
 * Start later copies the adapter's texts into the labels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TwoButtonDialog : BaseDialog {
	public static TwoButtonDialog ins;
	private BaseTwoButtonDialogAdapter adapter;

	public Text title;
	public Text note;
	public Text okButton;
	public Text cancelButton;

	void Awake () {
		// Each new instance replaces ins, so it points at the most recently created dialog.
		ins = this;
	}

	void Start () {
		setData ();
	}

	/// <summary>
	/// The adapter must be set before Start runs, as static_Show does right after Instantiate. This
	/// also renames the GameObject, to an empty name unless the adapter overrides
	/// getGameObjectName.
	/// </summary>
	private void setData () {
		name = adapter.getGameObjectName ();
		title.text = adapter.getTitle ();
		note.text = adapter.getNote ();
		okButton.text = adapter.getOkButton ();
		cancelButton.text = adapter.getCancelButton ();
	}

	public void clickOn (GameObject go) {

		// Buttons are told apart by GameObject name, and the adapter's action runs before the
		// dialog closes.
		if ("OkButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2, false);
			adapter.onOkButton ();
			closeDialog (gameObject);
		}
		if ("CancelButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2, false);
			adapter.onCancelButton ();
			closeDialog (gameObject);
		}
	}

	public void setAdapter (BaseTwoButtonDialogAdapter adapter) {
		this.adapter = adapter;
	}

	public static TwoButtonDialog static_Show (BaseTwoButtonDialogAdapter adapter, Transform parent) {
		string dialogName = "Prefabs/Dialogs/BuildingInstantDialog/TwoButtonDialog";
		var dialogPrefab = Resources.Load<GameObject> (dialogName);
		var dialogInstance = Instantiate (dialogPrefab);

		new SetParentJob (dialogInstance.transform, parent).exe ();
		var script = dialogInstance.GetComponent<TwoButtonDialog> ();
		script.setAdapter (adapter);
		return script;
	}
}
