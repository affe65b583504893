/*
 * Shows an info panel whose title, description, action button and back behaviour all depend on one
 * InfoLinkCodeState. setStateBe4Show stores the state and fills the text and button, and
 * LinkCodeDialog.showInfoPanel calls it before reading isShowBackButton and showing the panel.
 * Back returns to settings for the two sign-in problems and to the send panel for an invalid code.
 * The button either starts sign-in or, after a link, restarts the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowInfoLinkCodePanel : LinkCodePanelItem
{
	public Text title;
	public Text desc;
	[Header ("Button")]
	public Button button;
	public Text textButton;

	private InfoLinkCodeState _state;

	/// <summary>
	/// Must run before show and before isShowBackButton is read, since both depend on _state.
	/// </summary>
	public void setStateBe4Show (InfoLinkCodeState state)
	{
		_state = state;
		setDataByState ();
		setButton ();
	}

	public override void show ()
	{
		this.gameObject.SetActive (true);
	}

	public override void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public override void back ()
	{
		if (_state == InfoLinkCodeState.NotHave3rd) {
			dialog.closeDialog ();
			SettingDialog.static_Show (OverlayCanvasController.getIns ().transform);
		} else if (_state == InfoLinkCodeState.NotAvailableAccount) {
			dialog.closeDialog ();
			SettingDialog.static_Show (OverlayCanvasController.getIns ().transform);
		} else if (_state == InfoLinkCodeState.CodeInvalid) {
			dialog.showSendCodePanel ();
		} else {
			
		}
	}

	/// <summary>
	/// States without a button label leave textButton as it was, and setButton hides the button for
	/// them. LinkSuccess also removes the back button, the close button and background hits, so
	/// only the action button responds.
	/// </summary>
	private void setDataByState ()
	{
		if (_state == InfoLinkCodeState.NotHave3rd) {
			title.text = new NoteNotLogin ().getText ();
			desc.text = new DescNotLogin ().getText ();
			textButton.text = new BotButtonNotLogin ().getText ();
		} else if (_state == InfoLinkCodeState.NotAvailableAccount) {
			title.text = new NoteWrongAccount ().getText ();
			desc.text = new DescWrongAccount ().getText ();
			textButton.text = new BotButtonWrongAccount ().getText ();
		} else if (_state == InfoLinkCodeState.SamePlatform) {
			title.text = new NoteSamePlatform ().getText ();
			desc.text = new DescSamePlatform ().getText ();
		} else if (_state == InfoLinkCodeState.CodeInvalid) {
			title.text = new NoteCodeInvalidLanguage ().getText ();
			desc.text = new DescCodeInvalidLanguage ().getText ();
		} else if (_state == InfoLinkCodeState.CodeExpire) {
			title.text = new NoteExpiredCode ().getText ();
			desc.text = new DescExpiredCode ().getText ();
		} else if (_state == InfoLinkCodeState.LinkSuccess) {
			title.text = new NoteLinkSuccess ().getText ();
			desc.text = new DescLinkSuccess ().getText ();
			textButton.text = new BotButtonLinkSuccess ().getText ();
			dialog.removeAllRayCast ();
		} else if (_state == InfoLinkCodeState.Accountexisted) {
			title.text = new NoteAccountExsitedLanguage ().getText ();
			desc.text = new DescAccountExsitedLanguage ().getText ();
		} else {
			
			return;
		}
	}

	/// <summary>
	/// Returns true for exactly the states that back acts on.
	/// </summary>
	public bool isShowBackButton {
		get {
			if (_state == InfoLinkCodeState.NotHave3rd
			    || _state == InfoLinkCodeState.NotAvailableAccount
			    || _state == InfoLinkCodeState.CodeInvalid) {
				return true;
			}
			return false;
		}
	}

	private void setButton ()
	{
		if (_state == InfoLinkCodeState.NotHave3rd) {
			button.gameObject.SetActive (true);
			button.interactable = true;
		} else if (_state == InfoLinkCodeState.LinkSuccess) {
			button.gameObject.SetActive (true);
			button.interactable = true;
		} else {
			button.gameObject.SetActive (false);
		}
	}

	public void onClick ()
	{
		// Disabled at once so repeated taps cannot start a second sign-in or restart.
		this.button.interactable = false;
		if (_state == InfoLinkCodeState.NotHave3rd) {
			signIn3rd ();
		} else if (_state == InfoLinkCodeState.LinkSuccess) {
			linkDeviceSuccess ();
		} else {
			
		}
	}

	/// <summary>
	/// Starts authentication without waiting: the dialog closes right away and the result is
	/// ignored.
	/// </summary>
	private void signIn3rd ()
	{
		Social.localUser.Authenticate ((bool success) => {
			return;
		});
		dialog.closeDialog ();
	}

	/// <summary>
	/// Clears stored user data, disconnects and restarts from the splash scene.
	/// </summary>
	private void linkDeviceSuccess ()
	{
		PreferenceManager.clearOldUserData ();
		SmartFoxConnection.disconnect ();
		ScreenManager.ShowSplashScene ();
	}
}
