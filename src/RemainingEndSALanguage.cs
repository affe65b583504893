/// <summary>
/// Supplies the English label shown while the arena event is running.
/// </summary>
public class RemainingEndSALanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Time remain to end:";
    }
}
