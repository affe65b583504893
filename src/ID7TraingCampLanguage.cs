/*
 * Gives fixed display names for training-camp entry 7 through ten per-language overrides.
 * TraininngCampResolver maps id 7 and id 1011 to separate instances of this class.
 */
using UnityEngine;

public class ID7TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Getters return literals only, so every call gives the same text.
	/// </summary>
	protected override string getEnglishText () {
		return "Master Axe Centaur";
	}

	protected override string getSpanishText () {
		return "Centauro maestro del acha";
	}

	protected override string getRussianText () {
		return "Мастер Кентавр";
	}

	protected override string getItalianText () {
		return "Centauro D'Ascia";
	}

	protected override string getChineseSimpleText () {
		return "主轴半人马座";
	}

	protected override string getChineseTradText () {
		return "主軸半人馬座";
	}

	protected override string getJapaneseText () {
		return "マスターアックスケンタウルス";
	}

	protected override string getGermanText () {
		return "Axtmeister-Zentaur";
	}

	protected override string getFrenchText () {
		return "Centaure maître-hache";
	}

	protected override string getTurkishText () {
		return "Usta Balta Sentor";
	}
}
