/// <summary>
/// Introduction name single arena language adapter
/// </summary>
public class IntroductionNameSALanguage : BaseLanguageAdapter{

    /// <summary>
    /// Localised name shown in the arena introduction.
    /// </summary>
    protected override string getEnglishText()
    {
        return "For Everyone!";
    }
}
