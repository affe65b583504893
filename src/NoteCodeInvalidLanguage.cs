/// <summary>
/// Supplies the invalid link code heading, with English and Vietnamese overrides only.
/// </summary>
public class NoteCodeInvalidLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Invalid link code";
    }

    protected override string getVietNamText()
    {
        return "Mã link không hợp lệ";
    }
}
