/// <summary>
/// Holds the confirm-button text for a successful link; English and Vietnamese both return "Okay".
/// </summary>
public class BotButtonLinkSuccess : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Okay";
    }

    protected override string getVietNamText()
    {
        return "Okay";
    }
}
