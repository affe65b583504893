/// <summary>
/// Supplies, in twelve languages, a full sentence telling the player that end-of-battle ads go away
/// after buying an in-app purchase package. RemoveAdsDialog.setData puts it into des_text, under
/// the RemoveAdsLanguage title and beside the OkLanguage button label, and the dialog's OnOk then
/// opens the diamond shop.
/// </summary>
public class DesRemoveAdsLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Each override returns a finished sentence with no {0} placeholder and no wrapped name.
    /// setData assigns it to des_text as it is, so any placeholder added here would be shown raw.
    /// </summary>
    protected override string getEnglishText()
    {
        return "To remove end battle Ads, please purchase any IAP packages.";
    }

    protected override string getSpanishText()
    {
        return "Para eliminar los anuncios de final de batalla, adquiera cualquier paquete IAP.";
    }

    protected override string getRussianText()
    {
        return "Чтобы удалить объявления о конце боя, пожалуйста, приобретите все пакеты IAP.";
    }

    protected override string getItalianText()
    {
        return "Per rimuovere gli annunci Battaglia finale, acquistare qualsiasi pacchetto IAP.";
    }

    protected override string getChineseSimpleText()
    {
        return "要移除结束广告，请购买任何IAP套餐。";
    }

    protected override string getChineseTradText()
    {
        return "要移除結束廣告，請購買任何IAP套餐。";
    }

    protected override string getJapaneseText()
    {
        return "エンドバット広告を削除するには、IAPパッケージを購入してください。";
    }

    protected override string getGermanText()
    {
        return "Um End-Battle-Anzeigen zu entfernen, kaufe bitte alle IAP-Pakete.";
    }

    protected override string getFrenchText()
    {
        return "Pour supprimer les publicités de fin de bataille, veuillez acheter n'importe quel pack IAP.";
    }

    protected override string getVietNamText()
    {
        return "Để xóa quảng cáo khi kết thúc trận đấu, vui lòng mua bất kỳ gói IAP nào.";
    }

    protected override string getDutchText()
    {
        return "Als u advertenties met eindbattle wilt verwijderen, moet u eventuele IAP-pakketten aanschaffen.";
    }

    protected override string getTurkishText()
    {
        return "Son savaş Reklamlarını kaldırmak için lütfen IAP paketlerini satın alın.";
    }
}
