/// <summary>
/// Supplies the short "remove ads" label in twelve languages, one fixed literal per override.
/// RemoveAdsDialog.setData uses it as the dialog title, above DesRemoveAdsLanguage's sentence and
/// OkLanguage's button label. There is no placeholder, so the value is shown exactly as returned,
/// including the lower-case starts in some languages.
/// </summary>
public class RemoveAdsLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Remove ads";
    }

    protected override string getSpanishText()
    {
        return "Quitar anuncios";
    }

    protected override string getRussianText()
    {
        return "убрать рекламу";
    }

    protected override string getItalianText()
    {
        return "rimuovere gli annunci";
    }

    protected override string getChineseSimpleText()
    {
        return "移除广告";
    }

    protected override string getChineseTradText()
    {
        return "移除廣告";
    }

    protected override string getJapaneseText()
    {
        return "広告を削除";
    }

    protected override string getGermanText()
    {
        return "Anzeigen entfernen";
    }

    protected override string getFrenchText()
    {
        return "Supprimez la pub";
    }

    protected override string getVietNamText()
    {
        return "Tắt quảng cáo";
    }

    protected override string getDutchText()
    {
        return "Verwijder advertenties";
    }

    protected override string getTurkishText()
    {
        return "reklamları kaldırmak";
    }
}
