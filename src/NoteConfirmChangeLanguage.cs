/*
 * Body text for the change-language confirmation, read by ConfirmChangeLanguage.getNote. Each
 * override returns the fixed question for one language.
 */
using UnityEngine;

public class NoteConfirmChangeLanguage : BaseLanguageAdapter {

	/// <summary>
	/// This question is shown while the old language is still set, because ConfirmChangeLanguage
	/// saves and applies the new one only after OK.
	/// </summary>
	protected override string getEnglishText () {
		return "Do you want to change language ?";
	}

	protected override string getSpanishText () {
		return "¿Quieres cambiar el idioma?";
	}

	protected override string getRussianText () {
		return "Хотите поменять язык?";
	}

	protected override string getItalianText () {
		return "Vuoi cambiare lingua?";
	}
	protected override string getChineseSimpleText () {
		return "你想改变语言吗？";
	}

	protected override string getChineseTradText () {
		return "你想改變語言嗎？";
	}

	protected override string getJapaneseText () {
		return "言語を変更しますか？";
	}

	protected override string getGermanText () {
		return "Möchtest Du die Sprache wechseln?";
	}

	protected override string getFrenchText () {
		return "Voulez-vous changer de langue ?";
	}

	protected override string getVietNamText () {
        return "Bạn có muốn đổi ngôn ngữ ?";
    }

    protected override string getDutchText () {
		return "Wil je de taal veranderen?";
	}

    protected override string getTurkishText() {
        return "Dili değiştirmek ister misin ? ";
    }
}
