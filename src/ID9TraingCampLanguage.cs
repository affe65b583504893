/*
 * Gives fixed display names for training-camp entry 9 through ten per-language overrides.
 * TraininngCampResolver registers separate instances under ids 9 and 1012.
 */
using UnityEngine;

public class ID9TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each getter returns a literal, so edits affect one language only.
	/// </summary>
	protected override string getEnglishText () {
		return "Crazy Brute";
	}

	protected override string getSpanishText () {
		return "Bestia loca";
	}

	protected override string getRussianText () {
		return "Безумный Дикарь";
	}

	protected override string getItalianText () {
		return "Bruto Pazzo";
	}

	protected override string getChineseSimpleText () {
		return "疯狂的野蛮";
	}

	protected override string getChineseTradText () {
		return "瘋狂的野蠻";
	}

	protected override string getJapaneseText () {
		return "クレイジーブルート";
	}

	protected override string getGermanText () {
		return "Verrückte Bestie";
	}

	protected override string getFrenchText () {
		return "Brute tarée";
	}

	protected override string getTurkishText () {
		return "Çılgın Canavar";
	}
}
