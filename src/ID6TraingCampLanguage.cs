/*
 * Gives fixed display names for training-camp entry 6 by overriding ten language getters of
 * BaseLanguageAdapter. TraininngCampResolver registers instances under ids 6 and 1008.
 */
using UnityEngine;

public class ID6TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each override returns a literal; no state is read.
	/// </summary>
	protected override string getEnglishText () {
		return "Lucky Wizard";
	}

	protected override string getSpanishText () {
		return "Hechicero de la suerte";
	}

	protected override string getRussianText () {
		return "Везучий Маг";
	}

	protected override string getItalianText () {
		return "Lucertola Fortunata";
	}

	protected override string getChineseSimpleText () {
		return "幸运向导";
	}

	protected override string getChineseTradText () {
		return "幸運嚮導";
	}

	protected override string getJapaneseText () {
		return "ラッキーウィザード";
	}

	protected override string getGermanText () {
		return "Glücklicher Zauberer";
	}

	protected override string getFrenchText () {
		return "Sorcieur chanceux";
	}

	protected override string getTurkishText () {
		return "Şanslı Büyücü";
	}
}
