/// <summary>
/// Supplies the "Online" label and overrides only the English text of the adapter.
/// </summary>
public class OnlineLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Online";
    }
}
