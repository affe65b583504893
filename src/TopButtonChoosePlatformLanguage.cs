/// <summary>
/// Returns the link-to-Android text in English and Vietnamese; string.Format fills {0} with
/// "Android" in both getters.
/// </summary>
public class TopButtonChoosePlatformLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("I want to link to an {0} device", "Android");
    }

    protected override string getVietNamText()
    {
        return string.Format("Tôi muốn link {0} thiết bị", "Android");
    }
}
