/// <summary>
/// Supplies the English text for the arena dialog's battle label.
/// </summary>
public class BattleSALanguage : BaseLanguageAdapter{

    protected override string getEnglishText()
    {
        return "Battle";
    }
}
