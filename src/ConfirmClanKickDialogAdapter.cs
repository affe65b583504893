/*
 * Confirmation adapter for kicking a clan member. It shows the localized kick texts and, on OK,
 * hides the given GameObject and starts a ClanKickMemberTask for that member.
 */
using UnityEngine;

public class ConfirmClanKickDialogAdapter : BaseTwoButtonDialogAdapter {
	private GameObject go;

	private ClanMember memberKicked;

	public ConfirmClanKickDialogAdapter (ClanMember memberKicked, GameObject go) {
		this.go = go;
		this.memberKicked = memberKicked;
	}

	public override string getTitle () {
		return new KickMemberLAnguage ().getText ();
	}

	public override string getNote () {
		return new NoteClanKickLanguage ().getText ();
	}

	public override string getCancelButton () {
		return new CancelLanguage ().getText ();
	}

	public override string getOkButton () {
		return new KickButtonLanguage ().getText ();
	}

	public override void onOkButton () {
		go.SetActive (false);
		new ClanKickMemberTask (memberKicked);
	}

	/// <summary>
	/// Cancel has no action of its own; TwoButtonDialog closes itself after calling this.
	/// </summary>
	public override void onCancelButton () {

	}
}
