/// <summary>
/// Supplies the expired link code heading, in English and Vietnamese only.
/// </summary>
public class NoteExpiredCode : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Link code expired";
    }

    protected override string getVietNamText()
    {
        return "Mã link hết hạn";
    }
}
