/*
 * Body text for the kick confirmation, read by ConfirmClanKickDialogAdapter.getNote, with one
 * fixed string per language.
 */
using UnityEngine;

public class NoteClanKickLanguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		// The \n puts the question and the warning that a kick cannot be undone on separate lines
		// in the note field. The English, Spanish, Russian, Italian, Japanese, French, Vietnamese
		// and Dutch texts use this split.
		return "Do you want to kick this member?\nYou can't revert this action.";
	}

	protected override string getSpanishText () {
		return "¿Quieres echar a este miembro?\nEsta acción no se puede revertir.";
	}

	protected override string getRussianText () {
		return "Вы точно хотите выгнать этого члена?\nЭто действие будет необратимым.";
	}

	protected override string getItalianText () {
		return "Vuoi davvero cacciare questo membro?\nNon potrai tornare indietro.";
	}
	protected override string getChineseSimpleText () {
		return "你想要这个会员吗？";
	}

	protected override string getChineseTradText () {
		return "你想要這個會員嗎？";
	}

	protected override string getJapaneseText () {
		return "本当にこのメンバーを追放しますか？\n後から取り消すことはできません";
	}

	protected override string getGermanText () {
		return "Möchtest Du dieses Mitglied kicken?";
	}

	protected override string getFrenchText () {
		return "Voulez-vous expulser ce membre ?\nVous ne pouvez pas annuler cette action.";
	}

	protected override string getVietNamText () {
        return "Bạn có muốn kick thành viên này?\nBạn không thể hoàn lại hành động này.";
    }

    protected override string getDutchText () {
        return "Wil je dit lid kicken?\n Je kunt deze actie niet terugdraaien.";
    }

	protected override string getTurkishText()
    {
        // The Turkish text keeps both sentences on one line.
        return "Bu üyeyi atmak istediğine emin misin?Bu eylemi geri alamazsın.";
    }
}
