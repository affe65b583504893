/// <summary>
/// Supplies the send label, overriding only the English and Vietnamese getters.
/// </summary>
public class SendLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Send";
    }

    protected override string getVietNamText()
    {
        return "Gửi";
    }
}
