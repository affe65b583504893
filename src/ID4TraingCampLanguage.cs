/*
 * Gives fixed display names for training-camp entry 4 through ten language overrides of
 * BaseLanguageAdapter. TraininngCampResolver registers it under id 4 and again, as a new instance,
 * under 1005.
 */
using UnityEngine;

public class ID4TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each getter returns a literal, so edits stay local to one language.
	/// </summary>
	protected override string getEnglishText () {
		return "Nightmare Crossbow";
	}

	protected override string getSpanishText () {
		return "Ballesta de pesadilla";
	}

	protected override string getRussianText () {
		return "Грозный Лучник";
	}

	protected override string getItalianText () {
		return "Balestra da Incubo";
	}

	protected override string getChineseSimpleText () {
		return "噩梦弩箭手";
	}

	protected override string getChineseTradText () {
		return "噩夢弩箭手";
	}

	protected override string getJapaneseText () {
		return "ナイトメアクロスボウ";
	}

	protected override string getGermanText () {
		return "Albtraum-Armbrust";
	}

	protected override string getFrenchText () {
		return "Arbalétrier cauchemardesque";
	}

	protected override string getTurkishText () {
		return "Kabus Arbaletçisi";
	}
}
