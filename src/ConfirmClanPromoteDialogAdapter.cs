/*
 * Confirmation adapter for promoting a clan member to a new role. It holds the member data, that
 * member's list row and a GameObject that OK hides.
 */
using UnityEngine;
using UnityEngine.Events;

public class ConfirmClanPromoteDialogAdapter : BaseTwoButtonDialogAdapter {
	private GameObject go;
	private ClanMember memberPromote;
	private ClanMemberItem memberPromoteItem;
	private int newRole;

	public ConfirmClanPromoteDialogAdapter (ClanMember memberPromote, ClanMemberItem memberPromoteItem, int newRole, GameObject go) {
		this.go = go;
		this.newRole = newRole;
		this.memberPromote = memberPromote;
		this.memberPromoteItem = memberPromoteItem;
	}

	public override string getTitle () {
		return new PromoteMemberLAnguage ().getText ();
	}

	public override string getNote () {
		return new NoteClanPromoteLanguage ().getText ();
	}

	public override string getCancelButton () {
		return new CancelLanguage ().getText ();
	}

	public override string getOkButton () {
		return new PromoteButtonLanguage ().getText ();
	}

	public override void onOkButton () {
		go.SetActive (false);
		// The task is given a callback that refreshes memberPromoteItem from the same
		// memberPromote object, which keeps that list row in step with the member data without
		// rebuilding the list.
		new ClanPromoteMemberTask (memberPromote, newRole, () => {
			memberPromoteItem.updateData (memberPromote);
		});
	}

	public override void onCancelButton () {

	}
}
