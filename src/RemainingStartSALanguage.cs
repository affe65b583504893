/// <summary>
/// Supplies the English label shown before the arena event begins.
/// </summary>
public class RemainingStartSALanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Time remain to start:";
    }
}
