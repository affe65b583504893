/// <summary>
/// Asks the user to sign in before linking; string.Format puts "Google Play" into both {0} slots of
/// each text, so renaming the service means editing the argument in both getters.
/// </summary>
public class DescNotLogin : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("Please sign into {0} to perform the device link. To do this, tap the {0} Sign-in button in the settings screen. Then try again", "Google Play");
    }

    protected override string getVietNamText()
    {
        return string.Format("Vui lòng đăng nhập vào {0} để thực hiện link.Hãy nhấn vào {0} để đăng nhập trong màn hình cài đặt. sau đó thử lại", "Google Play");
    }
}
