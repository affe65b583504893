/// <summary>
/// Returns the localized "Preview" label, with one fixed string for each of the twelve language
/// overrides. EditClanLogo.setLanguage4Dialog writes it into the preview caption when the logo
/// editor opens. Callers go through getText() inherited from BaseLanguageAdapter.
/// </summary>
public class PreviewTextLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Preview";
    }

    protected override string getSpanishText()
    {
        return "Vista previa";
    }

    protected override string getRussianText()
    {
        return "Предварительный просмотр";
    }

    protected override string getItalianText()
    {
        return "Anteprima";
    }

    protected override string getChineseSimpleText()
    {
        return "预习";
    }

    protected override string getChineseTradText()
    {
        return "預習";
    }

    protected override string getJapaneseText()
    {
        return "プレビュー";
    }

    protected override string getGermanText()
    {
        return "Vorschau";
    }
    protected override string getFrenchText()
    {
        return "Aperçu";
    }

    protected override string getVietNamText()
    {
        return "Xem trước";
    }

    protected override string getDutchText()
    {
        return "Voorbeeld";
    }

    protected override string getTurkishText()
    {
        return "Ön İzleme";
    }
}
