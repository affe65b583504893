/// <summary>
/// Says the user isn't signed in; in both getters string.Format inserts "Google Play" into the {0}
/// slot.
/// </summary>
public class NoteNotLogin : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("Not signed in to {0}", "Google Play");
    }

    protected override string getVietNamText()
    {
        return string.Format("Không đăng nhập vào {0}", "Google Play");
    }
}
