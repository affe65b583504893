/*
 * Title for the leave-clan confirmation, read by ConfirmClanLeaveDialogAdapter.getTitle. Each of
 * its twelve overrides returns the fixed string for one language.
 */
using UnityEngine;

public class LeaveClanLanguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Leave Clan";
	}

	protected override string getSpanishText () {
		return "Abandonar clan";
	}

	protected override string getRussianText () {
		return "Выйти из клана";
	}

	protected override string getItalianText () {
		return "Abbandona il Clan";
	}
	/// <summary>
	/// The two Chinese strings say the same thing; one uses simplified characters and the other
	/// traditional, matching the ChineseSimple and ChineseTrad hooks.
	/// </summary>
	protected override string getChineseSimpleText () {
		return "离开氏族";
	}

	protected override string getChineseTradText () {
		return "離開氏族";
	}

	protected override string getJapaneseText () {
		return "クランを離脱する";
	}

	protected override string getGermanText () {
		return "Clan verlassen";
	}

	protected override string getFrenchText () {
		return "Quitter le Clan";
	}

	protected override string getVietNamText () {
        return "Rời Clan";
    }

    protected override string getDutchText () {
		return "Verlaat clan";
	}

    protected override string getTurkishText() {
        return "Klandan Ayrıl";
    }
}
