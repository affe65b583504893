/*
 * Gives fixed display names for training-camp entry 2 by overriding ten per-language getters of
 * BaseLanguageAdapter. TraininngCampResolver registers separate instances under ids 2 and 1002.
 */
using UnityEngine;

public class ID2TraingCampLanguage : BaseLanguageAdapter {

	/// <summary>
	/// Each getter returns a constant literal, so it reads no state and gives the same text on
	/// every call.
	/// </summary>
	protected override string getEnglishText () {
		return "Strong Shield Guardian";
	}

	protected override string getSpanishText () {
		return "Guardián fuerte del escudo";
	}

	protected override string getRussianText () {
		return "Защитник Твёрдощит";
	}

	protected override string getItalianText () {
		return "Guardiano dal Potente Scudo";
	}

	protected override string getChineseSimpleText () {
		return "强盾卫士";
	}

	protected override string getChineseTradText () {
		return "強盾衛士";
	}

	protected override string getJapaneseText () {
		return "ストロングシールドガーディアン";
	}

	protected override string getGermanText () {
		return "Starker Schildwächter";
	}

	protected override string getFrenchText () {
		return "Gardien au bouclier impassible";
	}

	protected override string getTurkishText () {
		return "Güçlü Kalkan Muhafızı";
	}
}
