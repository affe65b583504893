/*
 * Gives fixed display names for training-camp entry 1 by overriding ten per-language getters of
 * BaseLanguageAdapter. TraininngCampResolver builds separate instances for ids 1 and 1001.
 */
using UnityEngine;

public class ID1TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each override returns a literal, so changing a name means editing only the matching getter.
	/// </summary>
	protected override string getEnglishText () {
		return "Wall Spear Pikeman";
	}

	protected override string getSpanishText () {
		return "Piquero de lanza de pared";
	}

	protected override string getRussianText () {
		return "Пикинёр Копьеград";
	}

	protected override string getItalianText () {
		return "Picchiere Lancia Parete";
	}

	protected override string getChineseSimpleText () {
		return "墙矛枪兵";
	}

	protected override string getChineseTradText () {
		return "牆矛槍兵";
	}

	protected override string getJapaneseText () {
		return "ウォールスピアパイクマン";
	}

	protected override string getGermanText () {
		return "Wandspeer-Pikenier";
	}

	protected override string getFrenchText () {
		return "Lanciers perceurs de murs";
	}

	protected override string getTurkishText () {
		return "Kargı Duvar Mızraklısı";
	}
}
