/// <summary>
/// Supplies the link-device label in twelve languages by overriding each BaseLanguageAdapter getter
/// with a fixed literal; callers read it through the base getText(). The Vietnamese getter returns
/// the English "Link Device" unchanged, while every other language has its own wording. The two
/// Chinese getters differ only in simplified and traditional characters.
/// </summary>
public class LinkDeviceTextLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Link Device";
    }

    protected override string getSpanishText()
    {
        return "Vincular dispositivo";
    }

    protected override string getRussianText()
    {
        return "Присоединить устройство";
    }

    protected override string getItalianText()
    {
        return "Dispositivo di Collegamento";
    }

    protected override string getChineseSimpleText()
    {
        return "链接设备";
    }

    protected override string getChineseTradText()
    {
        return "鏈接設備";
    }

    protected override string getJapaneseText()
    {
        return "デバイスを接続";
    }

    protected override string getGermanText()
    {
        return "Gerät Verbinden";
    }

    protected override string getFrenchText()
    {
        return "Lier l'Appareil";
    }

    protected override string getVietNamText()
    {
        return "Link Device";
    }

    protected override string getDutchText()
    {
        return "Apparaat koppelen";
    }

    protected override string getTurkishText()
    {
        return "Cihazı Bağla";
    }
}
