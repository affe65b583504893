/*
 * Supplies the localized label that EndBattleDialog writes into its button text. Each of the
 * twelve overrides returns a fixed string for one language. The dialog reads the label through the
 * inherited getText of BaseLanguageAdapter, the same way it reads the other labels.
 */
using UnityEngine;
using DragonLanguage;

public class ContinueLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Continue";
	}

    protected override string getSpanishText()
    {
        return "Continuar";
    }

    protected override string getRussianText()
    {
        return "Продолжить";
    }

	protected override string getItalianText() {
		return "Continua";
	}

	protected override string getChineseSimpleText() {
		return "继续";
	}

	protected override string getChineseTradText() {
		return "繼續";
	}

	protected override string getJapaneseText() {
		return "失った人員";
	}

	protected override string getGermanText() {
		return "Fortfahren";
	}

	protected override string getFrenchText() {
		return "Continuer";
	}

	protected override string getVietNamText() {
		return "Tiếp Tục";
	}

	protected override string getDutchText() {
		return "Verder gaan";
	}

	protected override string getTurkishText() {
		return "Devam et";
	}
}
