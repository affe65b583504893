/// <summary>
/// Overrides only the English text getter of the language adapter, returning a fixed arena title.
/// </summary>
public class TitleSingleArenaLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Oblivion Arena Reward";
    }
}
