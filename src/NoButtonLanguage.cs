/// <summary>
/// Label for the cancel button of ConfirmChangeLanguage, with one fixed string per language through
/// BaseLanguageAdapter overrides. Both Chinese variants return the word for cancel rather than a
/// literal no, while the other languages return their word for no.
/// </summary>
public class NoButtonLanguage : BaseLanguageAdapter {


	protected override string getEnglishText () {
		return "No";
	}

	protected override string getSpanishText () {
		return "No";
	}

	protected override string getRussianText () {
		return "Нет";
	}

	protected override string getItalianText () {
		return "No";
	}

	protected override string getChineseSimpleText () {
		return "取消";
	}

	protected override string getChineseTradText () {
		return "取消";
	}

	protected override string getJapaneseText () {
		return "いいえ";
	}

	protected override string getGermanText () {
		return "Nein";
	}

	protected override string getFrenchText () {
		return "Non";
	}
	protected override string getVietNamText () {
        return "Không";
    }

    protected override string getDutchText () {
		return "Nee";
	}

    protected override string getTurkishText() {
        return "Hayır";
    }
}
