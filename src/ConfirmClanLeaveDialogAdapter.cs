/*
 * Confirmation adapter for leaving the player's own clan. It keeps no state, because OK passes the
 * current player's tag from SmartFoxConnection straight to ClanManager.clanLeave.
 */
using UnityEngine;

public class ConfirmClanLeaveDialogAdapter : BaseTwoButtonDialogAdapter {

	public override string getTitle () {
		return new LeaveClanLanguage ().getText ();
	}

	public override string getNote () {
		return new NoteLeaveClanLanguage ().getText ();
	}

	public override string getCancelButton () {
		return new CancelLanguage ().getText ();
	}

	public override string getOkButton () {
		return new LeaveButtonLanguage ().getText ();
	}

	public override void onOkButton () {
		ClanManager.instance.clanLeave (SmartFoxConnection.playerTag);
	}

	public override void onCancelButton () {

	}
}
