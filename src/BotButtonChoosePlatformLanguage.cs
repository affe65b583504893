/// <summary>
/// Returns the text for linking to a different device, in English and Vietnamese only; it overrides
/// no other language getter.
/// </summary>
public class BotButtonChoosePlatformLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "I want to link to an another device";
    }

    protected override string getVietNamText()
    {
        return "Tôi muốn link đến 1 thiết bị khác ";
    }
}
