/// <summary>
/// Supplies the English description text for the arena dialog's introduction.
/// </summary>
public class IntroductionSALanguage : BaseLanguageAdapter{

    protected override string getEnglishText()
    {
        return "Join Free to get food or diamond!";
    }
}
