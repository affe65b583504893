/// <summary>
/// Supplies the English title text for the dialog's turn count.
/// </summary>
public class TurnSingleArenaLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Turn: ";
    }
}
