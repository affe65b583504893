/*
 * Body text for the join-clan confirmation, read by ConFirmJoinClanDialogAdapter.getNote. Each
 * override returns the fixed question for one of twelve languages.
 */
using UnityEngine;

public class NoteJoinClanLanguage : BaseLanguageAdapter {

	/// <summary>
	/// The question does not mention level or VP. ConFirmJoinClanDialogAdapter checks those only
	/// after OK and reports a shortfall through a separate warning notification.
	/// </summary>
	protected override string getEnglishText () {
		return "Are you sure you want to join clan ?";
	}

	protected override string getSpanishText () {
		return "¿Estás seguro que quieres unirte al clan?";
	}

	protected override string getRussianText () {
		return "Вы точно хотите вступить в клан?";
	}

	protected override string getItalianText () {
		return "Sei sicuro di volerti unire a questo clan?";
	}
	protected override string getChineseSimpleText () {
		return "你确定要加入氏族吗？";
	}

	protected override string getChineseTradText () {
		return "你確定要加入氏族嗎？";
	}

	protected override string getJapaneseText () {
		return "クランに参加しますか？";
	}

	protected override string getGermanText () {
		return "Bist Du sicher, dass Du dem Clan beitreten möchtest?";
	}

	protected override string getFrenchText () {
		return "Êtes-vous sûr de vouloir rejoindre le clan ?";
	}

	protected override string getVietNamText () {
        return "Bạn có chắc là bạn muốn vào clan ?";
    }

    protected override string getDutchText () {
		return "Weet je zeker dat je lid wilt worden van de clan?";
	}

    protected override string getTurkishText()
    {
        return "Klana katılmak istediğine emin misin ?";
    }
}
