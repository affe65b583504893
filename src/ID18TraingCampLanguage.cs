/*
 * Gives fixed display names for training-camp entry 18 through ten per-language overrides of
 * BaseLanguageAdapter. TraininngCampResolver maps only id 18 to it.
 */
using UnityEngine;

public class ID18TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each getter returns a constant literal, so results never change between calls and hold no
	/// state.
	/// </summary>
	protected override string getEnglishText () {
		return "Double Rush";
	}

	protected override string getSpanishText () {
		return "Doble prisa";
	}

	protected override string getRussianText () {
		return "Doppio Attacco";
	}

	protected override string getItalianText () {
		return "Cacciatore Mortale";
	}

	protected override string getChineseSimpleText () {
		return "双匆匆";
	}

	protected override string getChineseTradText () {
		return "雙匆匆";
	}

	protected override string getJapaneseText () {
		return "ダブルラッシュ";
	}

	protected override string getGermanText () {
		return "Doppelter Rush";
	}

	protected override string getFrenchText () {
		return "Double ruées";
	}

	protected override string getTurkishText () {
		return "Çifte Hücum";
	}
}
