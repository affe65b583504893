/// <summary>
/// Overrides only the English text getter of the language adapter, returning a fixed reward label.
/// </summary>
public class DescSingleArenaLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Oblivion Arena Reward";
    }
}
