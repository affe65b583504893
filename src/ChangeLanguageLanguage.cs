/// <summary>
/// Supplies the title that ConfirmChangeLanguage shows, which it reads through getText. It
/// overrides one BaseLanguageAdapter hook for each of twelve languages, and each hook just returns
/// a fixed string. Supporting another language here means adding another override that returns its
/// literal.
/// </summary>
public class ChangeLanguageLanguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Change Language";
	}

	protected override string getSpanishText () {
		return "Cambiar idioma";
	}

	protected override string getRussianText () {
		return "Смена языка";
	}

	protected override string getItalianText () {
		return "Cambia Lingua";
	}
	protected override string getChineseSimpleText () {
		return "改变语言";
	}

	protected override string getChineseTradText () {
		return "改變語言";
	}

	protected override string getJapaneseText () {
		return "言語の変更";
	}

	protected override string getGermanText () {
		return "Sprache wechseln";
	}

	protected override string getFrenchText () {
		return "Changer de langue";
	}

	protected override string getVietNamText () {
        return "Đổi ngôn ngữ";
    }

    protected override string getDutchText () {
		return "Verander taal";
	}

    protected override string getTurkishText() {
        return "Dili Değiştir";
    }
}
