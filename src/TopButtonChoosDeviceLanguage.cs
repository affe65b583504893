/// <summary>
/// Gives the old-device button label in English and Vietnamese, written to
/// ChooseTypeDeviceLinkCodePanel's top button.
/// </summary>
public class TopButtonChoosDeviceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "This is the OLD DEVICE";
    }

    protected override string getVietNamText()
    {
        return "Đây là thiết bị cũ";
    }
}
