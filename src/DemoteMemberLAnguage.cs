using UnityEngine;

/// <summary>
/// Title of the demote dialog. Its overrides appear in a different order from the other files,
/// which does not matter. Languages not overridden use the base implementation.
/// </summary>
public class DemoteMemberLAnguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Demote Leader";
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
	protected override string getVietNamText () {
        return "Hạ chức chủ clan";
    }

	protected override string getTurkishText()
	{
		return "Lider indirgeme";
	}

	protected override string getDutchText () {
		return "Degraderen leider";
	}
}
