/*
 * Localized title for the training-camp screen, overriding twelve getters, Vietnamese and Dutch
 * included. It is not among the entries TraininngCampResolver registers.
 */
using UnityEngine;

public class TitleTranningCampLanguage: BaseLanguageAdapter {

	/// <summary>
	/// Each override is a literal; the English getter and the Vietnamese one below return different
	/// English strings.
	/// </summary>
	protected override string getEnglishText () {
		return "Training Puzzle";
	}

	protected override string getSpanishText () {
		return "Campo de entrenamiento";
	}

	protected override string getRussianText () {
		return "Тренировочный лагерь";
	}

	protected override string getItalianText () {
		return "Campo di Addestramento";
	}

	protected override string getChineseSimpleText () {
		return "训练营";
	}

	protected override string getChineseTradText () {
		return "訓練營";
	}

	protected override string getJapaneseText () {
		return "トレーニングキャンプ";
	}

	protected override string getGermanText () {
		return "Trainingslager";
	}

	protected override string getFrenchText () {
		return "Camp d'Entraînement";
	}

	protected override string getVietNamText () {
		return "Training Camp";
	}

	protected override string getDutchText () {
		return "Trainingskamp";
	}

	protected override string getTurkishText () {
		return "Eğitim Kampı";
	}
}
