/*
 * Gives fixed display names for training-camp entry 5 through ten per-language overrides.
 * TraininngCampResolver creates separate instances for ids 5 and 1007, so both ids show these same
 * names.
 */
using UnityEngine;

public class ID5TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each getter is a constant literal with no state.
	/// </summary>
	protected override string getEnglishText () {
		return "Unstoppable Knight";
	}

	protected override string getSpanishText () {
		return "Caballero imparable";
	}

	protected override string getRussianText () {
		return "Неудержимый Рыцарь";
	}

	protected override string getItalianText () {
		return "Cavaliere Inarrestabile";
	}

	protected override string getChineseSimpleText () {
		return "不可阻挡的骑士";
	}

	protected override string getChineseTradText () {
		return "不可阻擋的騎士";
	}

	protected override string getJapaneseText () {
		return "アンストッパブルナイト";
	}

	protected override string getGermanText () {
		return "Unaufhaltsamer Ritter";
	}

	protected override string getFrenchText () {
		return "Chevalier imparable";
	}

	protected override string getTurkishText () {
		return "Durdurulamaz Şövalye";
	}
}
