/*
 * Title for the demote confirmation dialog, which ConfirmClanDemoteDialogAdapter reads through
 * getText. It gives one fixed string for each of twelve languages through BaseLanguageAdapter
 * overrides.
 */
using UnityEngine;

public class DemoteMemberLAnguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Demote Leader";
	}

	protected override string getSpanishText () {
		return "Degradar líder";
	}

	protected override string getRussianText () {
		return "Понизить лидера";
	}

	protected override string getItalianText () {
		return "Degrada Leader";
	}
	protected override string getChineseSimpleText () {
		return "降级会长";
	}

	protected override string getChineseTradText () {
		return "降級會長";
	}

	protected override string getJapaneseText () {
		return "リーダーを降格する";
	}

	protected override string getGermanText () {
		return "Anführer degradieren";
	}

	protected override string getFrenchText () {
		return "Rétrograder le Chef";
	}
	protected override string getVietNamText () {
        return "Hạ chức chủ clan";
    }

	/// <summary>
	/// Overrides are bound by name, not by position, so Turkish can come before Dutch here.
	/// </summary>
	protected override string getTurkishText()
	{
		return "Lider indirgeme";
	}

	protected override string getDutchText () {
		return "Degraderen leider";
	}
}
