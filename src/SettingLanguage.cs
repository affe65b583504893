/// <summary>
/// Returns the settings label in twelve languages, one constant per overridden BaseLanguageAdapter
/// getter, read through the base getText(). Each language has its own literal, and the Chinese
/// getters use simplified and traditional forms. Because each getter returns a fixed string,
/// repeated calls always give the same label.
/// </summary>
public class SettingLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Settings";
    }

    protected override string getSpanishText()
    {
        return "Ajustes";
    }

    protected override string getRussianText()
    {
        return "Настройки";
    }

    protected override string getItalianText()
    {
        return "Impostazioni";
    }

    protected override string getChineseSimpleText()
    {
        return "设置";
    }

    protected override string getChineseTradText()
    {
        return "設置";
    }

    protected override string getJapaneseText()
    {
        return "設定";
    }

    protected override string getGermanText()
    {
        return "Einstellungen";
    }

    protected override string getFrenchText()
    {
        return "Paramètres";
    }

    protected override string getVietNamText()
    {
        return "Cài Đặt";
    }

    protected override string getDutchText()
    {
        return "Instellingen";
    }

    protected override string getTurkishText()
    {
        return "Ayarlar";
    }
}
