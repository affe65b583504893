/// <summary>
/// Gives the prompt above the link-code entry field in English and Vietnamese.
/// </summary>
public class NoteEnterCodeLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Enter the link code here :";
    }

    protected override string getVietNamText()
    {
        return "Nhập mã link ở đây :";
    }
}
