/// <summary>
/// Returns the word for languages in twelve languages, one fixed literal per overridden
/// BaseLanguageAdapter getter, read through the base getText(). It covers the same twelve languages
/// that TranslateLanguage.getText names, English included as its fallback. Every getter returns a
/// constant, so repeated calls always give the same text.
/// </summary>
public class LanguagesTextLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Languages";
    }

    protected override string getSpanishText()
    {
        return "Idiomas";
    }

    protected override string getRussianText()
    {
        return "Языки";
    }

    protected override string getItalianText()
    {
        return "Lingua";
    }

    protected override string getChineseSimpleText()
    {
        return "语言";
    }

    protected override string getChineseTradText()
    {
        return "語言";
    }

    protected override string getJapaneseText()
    {
        return "言語";
    }

    protected override string getGermanText()
    {
        return "Sprachen";
    }

    protected override string getFrenchText()
    {
        return "Langues";
    }

    protected override string getVietNamText()
    {
        return "Ngôn Ngữ";
    }
    protected override string getDutchText()
    {
        return "Talen";
    }
    protected override string getTurkishText()
    {
        return "Diller";
    }
}
