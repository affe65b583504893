/// <summary>
/// Holds the note prompting the user to tap a button; ChooseTypeDeviceLinkCodePanel writes it to
/// its note text.
/// </summary>
public class NoteChooseDeviceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "To start, tap one:";
    }

    protected override string getVietNamText()
    {
        return "Để bắt đầu, nhấn tại đây:";
    }
}
