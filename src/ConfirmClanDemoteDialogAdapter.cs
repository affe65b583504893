/*
 * Confirmation adapter for demoting a clan member. It keeps the member, the target role and a
 * GameObject that OK hides before it starts the matching clan task.
 */
using UnityEngine;
using UnityEngine.Events;

public class ConfirmClanDemoteDialogAdapter : BaseTwoButtonDialogAdapter {
	private GameObject go;
	private ClanMember memberDemote;
	private int newRole;

	public ConfirmClanDemoteDialogAdapter (ClanMember memberDemote, int newRole, GameObject go) {
		this.go = go;
		this.memberDemote = memberDemote;
		this.newRole = newRole;
	}

	public override string getTitle () {
		return new DemoteMemberLAnguage ().getText ();
	}

	public override string getNote () {
		return new NoteClanDemoteLanguage (newRole).getText ();
	}

	public override string getCancelButton () {
		return new CancelLanguage ().getText ();
	}

	public override string getOkButton () {
		return new DemoteButtonLanguage ().getText ();
	}

	public override void onOkButton () {
		go.SetActive (false);
		// Role 9 demotes the leader and passes in the successor chosen by ClanManager. Role 8 goes
		// through ClanPromoteMemberTask with newRole and no callback. Any other role sends
		// nothing.
		if (memberDemote.memberRole == 9) {
			new ClanDemoteLeaderToMemberTask (memberDemote, ClanManager.instance.getNewLeaderInClan (memberDemote));
		} else if (memberDemote.memberRole == 8) {
			new ClanPromoteMemberTask (memberDemote, newRole, null);
		}
	}

	public override void onCancelButton () {

	}
}
