/*
 * Title for the kick-member confirmation, returned by ConfirmClanKickDialogAdapter.getTitle. Each
 * of its twelve overrides returns the fixed string for one language.
 */
using UnityEngine;

public class KickMemberLAnguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Kick Member";
	}

	protected override string getSpanishText () {
		return "Echar miembro";
	}

	protected override string getRussianText () {
		return "Выгнать члена";
	}

	protected override string getItalianText () {
		return "Caccia Membro";
	}
	protected override string getChineseSimpleText () {
		return "踢会员";
	}

	protected override string getChineseTradText () {
		return "踢會員";
	}

	protected override string getJapaneseText () {
		return "メンバーを追放する";
	}

	protected override string getGermanText () {
		return "Mitglied kicken";
	}

	protected override string getFrenchText () {
		return "Expulser un Membre";
	}
	/// <summary>
	/// The Vietnamese text keeps the English word kick.
	/// </summary>
	protected override string getVietNamText () {
        return "Kick thành viên";
    }

    protected override string getDutchText () {
		return "Lid kicken";
	}

    protected override string getTurkishText() {
        return "Üyeyi At";
    }
}
