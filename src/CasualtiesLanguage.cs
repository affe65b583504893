/*
 * Supplies the localized "Casualties" label that EndBattleDialog puts over its casualty list. Each
 * of the twelve overrides returns a fixed string for one language. The dialog reads the label
 * through getText, which it inherits from BaseLanguageAdapter.
 */
using UnityEngine;
using DragonLanguage;

public class CasualtiesLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Casualties";
	}
    protected override string getSpanishText()
    {
        return "Casualidades";
    }
    protected override string getRussianText()
    {
        return "Потери";
    }

	protected override string getItalianText() {
		return "Casualità";
	}

	protected override string getChineseSimpleText() {
		return "伤亡";
	}

	protected override string getChineseTradText() {
		return "傷亡";
	}

	protected override string getJapaneseText() {
		return "レア度";
	}

	protected override string getGermanText() {
		return "Verluste";
	}

	protected override string getFrenchText() {
		return "Pertes";
	}

	protected override string getVietNamText() {
		return "Thương Vong";
	}

	protected override string getDutchText() {
		return "Gewonden";
	}

	protected override string getTurkishText() {
		return "Kayıplar";
	}
}
