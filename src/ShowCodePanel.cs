/*
 * Shows the cached link code from LinkDeviceController and counts down its validity each frame.
 * When the timer taken from the controller finishes, the panel switches the dialog to the
 * expired-code info panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowCodePanel : LinkCodePanelItem
{
	public Text desc;
	public Text note;
	public Text code, timeText, timeCountDownText;
	public Text warningText;

	public override void show ()
	{
		setLanguage ();
		this.gameObject.SetActive (true);
	}

	public override void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public override void back ()
	{
		dialog.showChoosePlatformPanel ();
	}

	/// <summary>
	/// Taken from the controller's cached code; null when there is none or after expiry was
	/// handled.
	/// </summary>
	private RisingTimer timer;

	public void setLanguage ()
	{
		desc.text = new DescShowCodeLanguage ().getText ();
		note.text = new NoteShowCodeLanguage ().getText ();
		timeText.text = new CodeValidShowCodeLanguage ().getText ();
		warningText.text = new WarningShowCodeLanguage ().getText ();
		// With no cached code the labels are filled but the code text and countdown stay as they
		// were.
		if (LinkDeviceController.instance.currentCodeLink != null) {
			code.text = LinkDeviceController.instance.currentCodeLink.codeLink;
			timer = LinkDeviceController.instance.currentCodeLink.timer;
			updateTimeCountDown ();
		} else {
			
			return;
		}
	}

	void Update ()
	{
		updateTimeCountDown ();
	}

	/// <summary>
	/// Clearing timer before switching panels makes the expiry run once; later frames return at the
	/// null check.
	/// </summary>
	private void updateTimeCountDown ()
	{
		if (timer != null) {
			timer.updateMe ();
			if (timer.isFinished) {
				timer = null;
				hide ();
				dialog.showInfoPanel (InfoLinkCodeState.CodeExpire);
				return;
			} else {
				timeCountDownText.text = GameUtils.formatDateTime (timer.remainTimeInSecond, false);
			}
		} else {
			
			return;
		}
	}
}
