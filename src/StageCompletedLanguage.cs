/*
 * Localized "stage completed" banner text, overriding twelve getters, including Vietnamese and
 * Dutch, which the training-camp adapters don't override. It is not registered in
 * TraininngCampResolver.
 */
using UnityEngine;

public class StageCompletedLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each getter returns a fixed literal ending in an exclamation mark, so callers need not add
	/// punctuation.
	/// </summary>
	protected override string getEnglishText () {
		return "Stage Completed!";
	}

	protected override string getSpanishText () {
		return "¡Fase completada!";
	}

	protected override string getRussianText () {
		return "Уровень пройден!";
	}

	protected override string getItalianText () {
		return "Fase Completata!";
	}

	protected override string getChineseSimpleText () {
		return "过关！";
	}

	protected override string getChineseTradText () {
		return "過關！";
	}

	protected override string getJapaneseText () {
		return "ステージクリア！";
	}

	protected override string getGermanText () {
		return "Etappe beendet!";
	}

	protected override string getFrenchText () {
		return "Niveau terminé!";
	}

	protected override string getVietNamText () {
		return "Đã hoàn thành !";
	}

	protected override string getDutchText () {
		return "Level voltooid!";
	}

	protected override string getTurkishText () {
		return "Bölüm Tamamlandı!";
	}

}
