/*
 * Gives fixed display names for training-camp entry 3 by overriding nine getters, English through
 * French. TraininngCampResolver maps ids 3 and 1003 to separate instances.
 */
using UnityEngine;

public class ID3TraingCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Every override is a plain literal, so the result never depends on state.
	/// </summary>
	protected override string getEnglishText () {
		return "Gun Reaper";
	}

	protected override string getSpanishText () {
		return "Segador de armas";
	}

	protected override string getRussianText () {
		return "Жнец-ружейник";
	}

	protected override string getItalianText () {
		return "Pistola Mietitrice";
	}

	protected override string getChineseSimpleText () {
		return "枪手";
	}

	protected override string getChineseTradText () {
		return "槍手";
	}

	protected override string getJapaneseText () {
		return "ガンリーパー";
	}

	protected override string getGermanText () {
		return "Geschütz-Reaper";
	}

	protected override string getFrenchText () {
		return "Faucheur de flingue";
	}
}
