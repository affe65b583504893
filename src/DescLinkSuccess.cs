/// <summary>
/// Gives the success message after a device link, overriding only the English and Vietnamese
/// getters.
/// </summary>
public class DescLinkSuccess : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "You have successfully linked the another device to your account";
    }

    protected override string getVietNamText()
    {
        return "Bạn đã link thành công từ 1 thiết bị khác với tài khoản của bạn";
    }
}
