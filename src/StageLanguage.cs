/*
 * Localized word for a stage, overriding twelve language getters of BaseLanguageAdapter,
 * Vietnamese and Dutch included. TraininngCampResolver does not register it.
 */
using UnityEngine;

public class StageLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each getter returns a constant literal with no state, so the text is the same on every call.
	/// </summary>
	protected override string getEnglishText () {
		return "Stage";
	}

	protected override string getSpanishText () {
		return "Escenario";
	}

	protected override string getRussianText () {
		return "Уровень";
	}

	protected override string getItalianText () {
		return "Stadio";
	}

	protected override string getChineseSimpleText () {
		return "阶段";
	}

	protected override string getChineseTradText () {
		return "階段";
	}

	protected override string getJapaneseText () {
		return "ステージ";
	}

	protected override string getGermanText () {
		return "Stufe";
	}

	protected override string getFrenchText () {
		return "Etape";
	}

	protected override string getVietNamText () {
		return "Giai đoạn";
	}

	protected override string getDutchText () {
		return "Stage ";
	}

	protected override string getTurkishText () {
		return "Bölüm";
	}
}
