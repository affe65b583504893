using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A confirmation the player has to type: OK runs the adapter's action only when the input holds
/// the confirm word (any case). The texts and both actions come from the adapter.
/// </summary>
public class InputConfirmDialog : BaseDialog
{
	private const string D_INPUT_CONFIRM = "Prefabs/Dialogs/SettingDialog/InputConfirmDialog";

	private BaseTwoButtonDialogAdapter adapter;

	public Text title;
	public Text note;
	public InputField input;
	public Text okButton;
	public Text cancelButton;

	public static string confirmWord {
		get { return new ConfirmLanguage ().getText (); }
	}

	void Start ()
	{
		title.text = adapter.getTitle ();
		note.text = adapter.getNote ();
		okButton.text = adapter.getOkButton ();
		cancelButton.text = adapter.getCancelButton ();
	}

	public void clickOn (GameObject go)
	{
		if ("OkButton".Equals (go.name)) {
			if (!confirmWord.Equals (input.text.Trim (), StringComparison.OrdinalIgnoreCase)) {
				return;
			}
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

	public static InputConfirmDialog static_Show (BaseTwoButtonDialogAdapter adapter, Transform parent)
	{
		GameObject dialog = Instantiate (Resources.Load<GameObject> (D_INPUT_CONFIRM));
		new SetParentJob (dialog.transform, parent).exe ();
		InputConfirmDialog script = dialog.GetComponent<InputConfirmDialog> ();
		script.adapter = adapter;
		return script;
	}
}
