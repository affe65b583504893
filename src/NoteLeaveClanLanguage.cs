/*
 * Body text for the leave-clan confirmation, read by ConfirmClanLeaveDialogAdapter.getNote, with a
 * fixed question for each of twelve languages.
 */
using UnityEngine;

public class NoteLeaveClanLanguage : BaseLanguageAdapter {

	/// <summary>
	/// Answering OK to this question calls ClanManager.clanLeave straight away with the player's
	/// tag; ConfirmClanLeaveDialogAdapter asks nothing further.
	/// </summary>
	protected override string getEnglishText () {
		return "Are you sure you want to leave clan?";
	}

	protected override string getSpanishText () {
		return "¿Estás seguro que quieres abandonar el clan?";
	}

	protected override string getRussianText () {
		return "Вы точно хотите выйти из клана?";
	}

	protected override string getItalianText () {
		return "Sei sicuro di voler abbandonare questo clan?";
	}
	/// <summary>
	/// The two Chinese strings differ only in simplified versus traditional characters, matching
	/// the ChineseSimple and ChineseTrad hooks.
	/// </summary>
	protected override string getChineseSimpleText () {
		return "你确定要离开氏族吗？";
	}

	protected override string getChineseTradText () {
		return "你確定要離開氏族嗎？";
	}

	protected override string getJapaneseText () {
		return "本当にクランを離脱しますか？";
	}

	protected override string getGermanText () {
		return "Bist Du sicher, dass Du den Clan verlassen möchtest?";
	}

	protected override string getFrenchText () {
		return "Êtes-vous sûr de vouloir quitter le clan ?";
	}

	protected override string getVietNamText () {
        return "Bạn có chắc là bạn muốn rời clan ?";
    }

    protected override string getDutchText () {
		return "Weet je zeker dat je de clan wilt verlaten?";
	}

    protected override string getTurkishText()
    {
        return "Klandan ayrılmak istediğine emin misin ?";
    }
}
