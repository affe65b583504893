/*
 * Drives the join-clan confirmation dialog. It supplies the localized title, note and button
 * labels. On OK it either sends the join request for the stored clan tag or shows a warning
 * notification when the player misses the clan's level or VP requirement.
 */
using UnityEngine;

public class ConFirmJoinClanDialogAdapter : BaseTwoButtonDialogAdapter {
	private int requireLv;
	private int requireVp;
	private string clanTag;

	public ConFirmJoinClanDialogAdapter (string clanTag, int requireLv, int requireVP) {
		this.requireLv = requireLv;
		this.requireVp = requireVP;
		this.clanTag = clanTag;
	}

	public override string getTitle () {
		return new JoinClanLanguage ().getText ();
	}

	public override string getNote () {
		return new NoteJoinClanLanguage ().getText ();
	}

	public override string getCancelButton () {
		return new CancelLanguage ().getText ();
	}

	public override string getOkButton () {
		return new JoinLanguage ().getText ();
	}

	public override void onOkButton () {
		// When both requirements are zero or below, the join is sent without checking the player.
		// Otherwise both must be met: with requireLv 5 and requireVp 100, a player at level 6 with
		// 80 VP fails the VP test and sees the warning.
		if (requireVp <= 0 && requireLv <= 0) {
			ClanManager.instance.currentPlayerState = ClanPlayerState.JoiningClan;
			GlobalService.clanJoin (clanTag);
		} else {
			if (requireVp <= UserController.getUserVP (SmartFoxConnection.getMe ()) && requireLv <= SmartFoxConnection.playerLevel) {
				ClanManager.instance.currentPlayerState = ClanPlayerState.JoiningClan;
				GlobalService.clanJoin (clanTag);
			} else {
				new NotEnoughLvOrVPJoinClanNotificationAdapter (requireLv, requireVp).show ();
			}
		}
	}

	public override void onCancelButton () {

	}
}
