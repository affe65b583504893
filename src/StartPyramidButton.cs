/*
 * Button handler that plays the cloud cover animation, then calls sendScoutPyramid by name after
 * TIME_CLOUD seconds; OnDestroy cancels that pending call.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartPyramidButton : MonoBehaviour
{
	public Text button_text;

	private float TIME_CLOUD = 0.5f;

	private void OnStart()
	{
		button_text.text = new StartLanguage().getText();
	}

	public void onClick()
	{
		CloudCoverController.show0(CloudCoverController.Anims.cover, null);
		// Invoke finds the method by its string name, so renaming sendScoutPyramid would break
		// this call silently.
		Invoke("sendScoutPyramid", TIME_CLOUD);
	}

	private void sendScoutPyramid()
	{
	}

	private void OnDestroy()
	{
		CancelInvoke("sendScoutPyramid");
	}
}
