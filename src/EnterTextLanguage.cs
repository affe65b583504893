/// <summary>
/// Returns the localized "Enter Text" prompt in twelve languages, one fixed string per override.
/// SearchClanInfo.setLanguage creates an instance and reads getText() from it. Besides these
/// overrides the class only inherits BaseLanguageAdapter, so adding a language means adding an
/// override there and here.
/// </summary>
public class EnterTextLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Enter Text";
    }

    protected override string getSpanishText()
    {
        return "Ingresar texto";
    }

    protected override string getRussianText()
    {
        return "Введите текст";
    }

    protected override string getItalianText()
    {
        return "Inserisci testo";
    }

    protected override string getChineseSimpleText()
    {
        return "输入文字";
    }

    protected override string getChineseTradText()
    {
        return "輸入文字";
    }

    protected override string getJapaneseText()
    {
        return "文字を入力してください";
    }

    protected override string getGermanText()
    {
        return "Text eingeben";
    }

    protected override string getFrenchText()
    {
        return "Entrez du texte";
    }

    protected override string getVietNamText()
    {
        return "Nhập văn bản";
    }
    protected override string getDutchText()
    {
        return "Tekst invoeren";
    }
    protected override string getTurkishText()
    {
        return "Metin Gir";
    }

}
