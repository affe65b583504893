/*
 * Gives fixed display names for training-camp entry 19 through ten language overrides.
 * TraininngCampResolver creates two separate instances, under ids 19 and 2001.
 */
using UnityEngine;

public class ID19TraingCampLanguage: BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Survival";
	}

	protected override string getSpanishText () {
		return "Supervivencia";
	}

	protected override string getRussianText () {
		return "Выживание";
	}

	protected override string getItalianText () {
		return "Sopravvissuto";
	}

	/// <summary>
	/// The simplified and traditional Chinese getters return identical text.
	/// </summary>
	protected override string getChineseSimpleText () {
		return "生存";
	}

	protected override string getChineseTradText () {
		return "生存";
	}

	protected override string getJapaneseText () {
		return "サバイバル";
	}

	protected override string getGermanText () {
		return "Überleben";
	}

	protected override string getFrenchText () {
		return "Survie";
	}

	protected override string getTurkishText () {
		return "Hayatta Kalma";
	}
}
