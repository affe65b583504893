/// <summary>
/// Gives the new-device button label in English and Vietnamese, shown on
/// ChooseTypeDeviceLinkCodePanel's bottom button.
/// </summary>
public class BotButtonChoosDeviceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "This is the NEW DEVICE";
    }

    protected override string getVietNamText()
    {
        return "Đây Là thiết bị mới ";
    }
}
