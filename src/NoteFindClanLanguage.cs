/// <summary>
/// Returns the localized hint that the user may type either a clan tag or a clan name, with one
/// fixed string for each of the twelve languages. SearchClanInfo.setLanguage writes it into
/// noteText. This matches how SearchClanInfo.search routes the input to a tag lookup or a name
/// search.
/// </summary>
public class NoteFindClanLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Type Clan Tag or Clan Name";
    }

    protected override string getSpanishText()
    {
        return "Escribe la etiqueta de Clan o el nombre del Clan";
    }

    protected override string getRussianText()
    {
        return "Введите название или тэг клана";
    }

    protected override string getItalianText()
    {
        return "Scrivi un Tag o il Nome del Clan";
    }

    protected override string getChineseSimpleText()
    {
        return "键入氏族标签或氏族名称";
    }

    protected override string getChineseTradText()
    {
        return "鍵入氏族標籤或氏族名稱";
    }

    protected override string getJapaneseText()
    {
        return "クランのタグや名前を入力してください";
    }

    protected override string getGermanText()
    {
        return "Namen oder Tag des Clans eingeben ";
    }

    protected override string getFrenchText()
    {
        return "Tapez le Tag du clan ou le Nom du clan";
    }

    protected override string getVietNamText()
    {
        return "Nhập Clan tag hoặc tên Clan";
    }
    protected override string getDutchText()
    {
        return "Type clan tag of clan naam";
    }

    protected override string getTurkishText()
    {
        return "Klan Etiketi veya Klan Adını gir";
    }
}
