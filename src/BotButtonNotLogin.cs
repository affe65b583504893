/// <summary>
/// Supplies the sign-in button label, overriding only the English and Vietnamese getters.
/// </summary>
public class BotButtonNotLogin : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Sign in";
    }

    protected override string getVietNamText()
    {
        return "Đăng Nhập";
    }
}
