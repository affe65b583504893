/*
 * Gives fixed display names for training-camp entry 8 by overriding ten language getters.
 * TraininngCampResolver maps ids 8 and 1009 to separate instances of it.
 */
using UnityEngine;

public class ID8TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each getter is a constant literal, independent of any state.
	/// </summary>
	protected override string getEnglishText () {
		return "Deadly Hunter";
	}

	protected override string getSpanishText () {
		return "Cazador mortal";
	}

	protected override string getRussianText () {
		return "Смертоносный Охотник";
	}

	protected override string getItalianText () {
		return "Cacciatore Mortale";
	}

	protected override string getChineseSimpleText () {
		return "致命的猎人";
	}

	protected override string getChineseTradText () {
		return "致命的獵人";
	}

	protected override string getJapaneseText () {
		return "デッドリーハンター";
	}

	protected override string getGermanText () {
		return "Tödlicher Jäger";
	}

	protected override string getFrenchText () {
		return "Chasseur mortel";
	}

	protected override string getTurkishText () {
		return "Ölümcül Avcı";
	}
}
