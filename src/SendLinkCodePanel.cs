/*
 * Provides the panel where the user types a code from the other device. sendCode hands the code to
 * LinkDeviceController with this panel as callback, and OnResultCode switches the dialog to the
 * success or invalid-code info panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class SendLinkCodePanel : LinkCodePanelItem, OnResultCode
{
	public Text desc;
	public Text note;
	public Text sendText;
	public Button sendButton;
	public InputField input;

	public override void show ()
	{
		input.interactable = true;
		sendButton.interactable = true;
		this.gameObject.SetActive (true);
		setLagnuage ();
	}

	public override void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public override void back ()
	{
		dialog.showChooseDevicePanel ();
	}

	private void setLagnuage ()
	{
		note.text = new NoteEnterCodeLanguage ().getText ();
		desc.text = new DescEnterCodeLanguage ().getText ();
		sendText.text = new SendLanguage ().getText ();
	}

	/// <summary>
	/// Blank or whitespace-only input is ignored; otherwise the untrimmed text is sent and the
	/// controls stay disabled until show runs again.
	/// </summary>
	public void sendCode ()
	{
		if (string.IsNullOrEmpty (input.text.Trim ())) {
			return;
		}
		this.input.interactable = false;
		this.sendButton.interactable = false;
		LinkDeviceController.instance.sendLinkCode (this, input.text);
	}

	public void OnResultCode (int result)
	{
		if (result == 1) {
			dialog.showInfoPanel (InfoLinkCodeState.LinkSuccess);
		} else if (result == 2) {
			dialog.showInfoPanel (InfoLinkCodeState.CodeInvalid);
		} else {
			
		}
	}

	/// <summary>
	/// Unregistering here means a reply arriving after the panel is hidden falls to the
	/// controller's fallback handling.
	/// </summary>
	void OnDisable ()
	{
		LinkDeviceController.instance.removeSendLinkCallBack (this);
	}

}
