/*
 * Gives fixed display names for training-camp entry 17 by overriding ten per-language getters of
 * BaseLanguageAdapter. TraininngCampResolver registers one instance, under id 17 only.
 */
using UnityEngine;

public class ID17TraingCampLanguage: BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Fast and Furious";
	}

	protected override string getSpanishText () {
		return "Rápido y Furioso";
	}

	protected override string getRussianText () {
		return "Быстро и безжалостно";
	}

	protected override string getItalianText () {
		return "Veloce e Furibondo";
	}

	protected override string getChineseSimpleText () {
		return "速度与激情";
	}

	protected override string getChineseTradText () {
		return "速度與激情";
	}

	protected override string getJapaneseText () {
		return "ワイルドスピード";
	}

	/// <summary>
	/// The German getter here and the French one below return the same string as English.
	/// </summary>
	protected override string getGermanText () {
		return "Fast and Furious";
	}

	protected override string getFrenchText () {
		return "Fast and Furious";
	}

	protected override string getTurkishText () {
		return "Hızlı ve Öfkeli";
	}
}
