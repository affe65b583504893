/// <summary>
/// Explains an expired link code in English and Vietnamese; both texts state the three-minute limit
/// and use \n to split paragraphs.
/// </summary>
public class DescExpiredCode  : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "The link code has expired. The code must be entered into the new device within 3m.\n\nYou can get a new code easilly just by re-entering the link code screen";
    }

    protected override string getVietNamText()
    {
        return "Mã liên kết đã hết hạn. Mã phải được nhập vào thiết bị mới trong vòng 3 phút. \n \n nBạn có thể lấy mã mới rất dễ chỉ bằng cách nhập lại vào màn hình mã liên kết";
    }
}
