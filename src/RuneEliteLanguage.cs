/// <summary>
/// Builds a transform-to-elite line from a per-language template and the wrapped adapter's text,
/// leaving {0} for the count. Only English, Vietnamese, Dutch and Turkish are overridden, so other
/// languages use BaseLanguageAdapter's own methods. RuneDesResolver uses it for ids 87–92.
/// </summary>
public class RuneEliteLanguage : BaseLanguageAdapter
{

    BaseLanguageAdapter _name;

    public RuneEliteLanguage(BaseLanguageAdapter name)
    {
        _name = name;
    }

    private string name
    {
        get
        {
            return _name.getText();
        }
    }

    protected override string getEnglishText()
    {
        return "Transform {0} Elite " + name;
    }

    protected override string getVietNamText()
    {
        return "Biến {0} " + name + "thành lính tinh nhuệ ";
    }

    protected override string getDutchText()
    {
        return "Transformeer {0} Elite " + name;
    }

    protected override string getTurkishText()
    {
        return "{0} Elite " + name + " dönüşümü";
    }

}
