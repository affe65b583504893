/*
 * Loads the rating dialog prefab and puts it under the overlay canvas. Both buttons play a click
 * sound and close the dialog, and rate first opens the store page for the running platform.
 */
using UnityEngine;

/// <summary>
/// Asks the player to rate the game on the store of the platform.
/// </summary>
public class RatingDialog : BaseDialog
{
	private const string D_RATING = "Prefabs/Dialogs/SettingDialog/RatingDialog";

	private string linkAndroid = "market://details?id=com.example.risingwarriors";
	private string linkIOS = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID?mt=8";

	public static void show ()
	{
		GameObject dialog = Instantiate (Resources.Load<GameObject> (D_RATING));
		new SetParentJob (dialog.transform, OverlayCanvasController.getIns ().transform).exe ();
	}

	public void rate ()
	{
		SoundEffectController.spawn0 (SoundType.Button);
		// Any platform other than iPhone, the editor included, gets the Android store link.
		Application.OpenURL (Application.platform == RuntimePlatform.IPhonePlayer ? linkIOS : linkAndroid);
		closeDialog (gameObject);
	}

	public void later ()
	{
		SoundEffectController.spawn0 (SoundType.Button);
		closeDialog (gameObject);
	}
}
