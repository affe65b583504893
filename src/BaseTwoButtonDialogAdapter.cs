/*
 * Default adapter for TwoButtonDialog. Every text getter returns an empty string and both button
 * handlers do nothing, so a subclass overrides only what its dialog needs.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseTwoButtonDialogAdapter {

	public virtual string getGameObjectName () {
		return string.Empty;
	}

	public virtual void onOkButton () {

	}

	public virtual void onCancelButton () {

	}

	public virtual string getCancelButton () {
		return string.Empty;
	}

	public virtual string getOkButton () {
		return string.Empty;
	}

	public virtual string getNote () {
		return string.Empty;
	}

	public virtual string getTitle () {
		return string.Empty;
	}
}
