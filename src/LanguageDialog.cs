using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The language list: a row for each language the settings accept. A row asks to confirm the
/// change (ConfirmChangeLanguage); closing goes back to the settings.
/// </summary>
public class LanguageDialog : BaseDialog
{
	public Text title;
	public Transform content;
	public GameObject itemPrefab;

	/// <summary>
	/// Built here, since ShowDialogController.showLanguage opens the panel without static_Show.
	/// </summary>
	void Start ()
	{
		title.text = new LanguagesTextLanguage ().getText ();
		foreach (SystemLanguage language in SettingDialog.languages) {
			GameObject item = Instantiate (itemPrefab);
			new SetParentJob (item.transform, content).exe ();
			item.name = language.ToString ();
			item.transform.Find ("Text").GetComponent<Text> ().text = TranslateLanguage.getText (language);
			SystemLanguage chosen = language;
			item.GetComponent<Button> ().onClick.AddListener (() => choose (chosen));
		}
	}

	public void choose (SystemLanguage language)
	{
		SoundEffectController.spawn0 (SoundType.Button);
		TwoButtonDialog.static_Show (new ConfirmChangeLanguage (language), OverlayCanvasController.getIns ().transform);
		closeDialog (gameObject);
	}

	public void close ()
	{
		SoundEffectController.spawn0 (SoundType.Button);
		SettingDialog.static_Show (OverlayCanvasController.getIns ().transform);
		closeDialog (gameObject);
	}

	public static void static_Show (Transform parent)
	{
		GameObject dialog = Instantiate (Resources.Load<GameObject> (ResourceManager.Prefabs.Dialogs.D_LANGUAGE));
		new SetParentJob (dialog.transform, parent).exe ();
	}
}
