/*
 * Demote note that names a role. The constructor maps role 9 to the leader label and role 8 to the
 * vice leader label; any other number leaves roleName empty in the sentence.
 */
using UnityEngine;

public class NoteClanDemoteLanguage : BaseLanguageAdapter {
	private string roleName = string.Empty;

	public NoteClanDemoteLanguage (int role) {
		if (role == 9) {
			roleName = new LeaderLanguage ().getText ();
		} else if (role == 8) {
			roleName = new ViceLeaderLanguage ().getText ();
		}
	}

	protected override string getEnglishText () {
		return string.Format ("Do you want to demote this {0} to member?", roleName);
	}

	protected override string getVietNamText () {
		return string.Format ("Bạn có muốn hạ {0} thành thành viên ?", roleName);
	}
}
