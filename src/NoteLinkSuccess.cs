/// <summary>
/// Holds the link-successful heading, overriding only the English and Vietnamese getters.
/// </summary>
public class NoteLinkSuccess : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Link successful!";
    }

    protected override string getVietNamText()
    {
        return "Link thành công!";
    }
}
