/*
 * Confirmation adapter for switching the game language, holding the language picked before the
 * dialog opened.
 */
using UnityEngine;

public class ConfirmChangeLanguage : BaseTwoButtonDialogAdapter {
	private SystemLanguage language;

	public ConfirmChangeLanguage (SystemLanguage language) {
		this.language = language;
	}

	public override string getTitle () {
		return new ChangeLanguageLanguage ().getText ();
	}

	public override string getNote () {
		return new NoteConfirmChangeLanguage ().getText ();
	}

	public override string getCancelButton () {
		return new NoButtonLanguage ().getText ();
	}

	public override string getOkButton () {
		return new YesButtonLanguage ().getText ();
	}

	public override void onOkButton () {
		// Saves the choice as its enum int, applies it to the running session, then disconnects
		// from SmartFox.
		PreferenceManager.saveLanguage ((int) language);
		RuntimeCenterData.language = language;
		SmartFoxConnection.disconnect ();
	}

	public override void onCancelButton () {
		// Declining reopens the language picker.
		ShowDialogController.showLanguage ();
	}
}
