/*
 * Gives fixed display names for training-camp entry 20 through ten language overrides.
 * TraininngCampResolver registers separate instances for ids 20 and 1015.
 */
using UnityEngine;

public class ID20TraingCampLanguage: BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Die Hard";
	}

	protected override string getSpanishText () {
		return "Duro de matar";
	}

	protected override string getRussianText () {
		return "Крепкий орешек";
	}

	protected override string getItalianText () {
		return "Duro a Morire";
	}

	/// <summary>
	/// Both Chinese getters return the same text, and French below repeats the English string.
	/// </summary>
	protected override string getChineseSimpleText () {
		return "硬死";
	}

	protected override string getChineseTradText () {
		return "硬死";
	}

	protected override string getJapaneseText () {
		return "ダイハード";
	}

	protected override string getGermanText () {
		return "Stirb langsam";
	}

	protected override string getFrenchText () {
		return "Die Hard";
	}

	protected override string getTurkishText () {
		return "Zor Ölüm";
	}
}
