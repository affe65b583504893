/// <summary>
/// Label for the OK button of ConfirmChangeLanguage, paired with NoButtonLanguage on cancel, with
/// one fixed string per language through BaseLanguageAdapter overrides. The Chinese and Vietnamese
/// variants return words for confirm or agree rather than a literal yes.
/// </summary>
public class YesButtonLanguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Yes";
	}

	protected override string getSpanishText () {
		return "Sí";
	}

	protected override string getRussianText () {
		return "Да";
	}

	protected override string getItalianText () {
		return "Sì";
	}

	protected override string getChineseSimpleText () {
		return "确认";
	}

	protected override string getChineseTradText () {
		return "確認";
	}

	protected override string getJapaneseText () {
		return "はい";
	}

	protected override string getGermanText () {
		return "Ja";
	}

	protected override string getFrenchText () {
		return "Oui";
	}

	protected override string getVietNamText () {
        return "Đồng ý";
    }

    protected override string getDutchText () {
		return "Ja";
	}

    protected override string getTurkishText() {
        return "Evet";
    }
}
