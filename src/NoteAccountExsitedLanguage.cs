/// <summary>
/// Gives the short already-linked heading, overriding only the English and Vietnamese getters.
/// </summary>
public class NoteAccountExsitedLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Already linked";
    }

    protected override string getVietNamText()
    {
        return "Đã Link";
    }
}
