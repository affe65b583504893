/// <summary>
/// Localised arena title.
/// </summary>
public class TitleSALanguage : BaseLanguageAdapter{

    protected override string getEnglishText()
    {
        return "Oblivion Arena";
    }
}
