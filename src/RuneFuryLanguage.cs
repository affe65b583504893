/// <summary>
/// Builds a fury bonus line for heroes of the wrapped unit type, leaving {0} for the value. Only
/// English, Vietnamese, Dutch and Turkish are overridden, so other languages use
/// BaseLanguageAdapter's methods. RuneDesResolver uses it for ids 13–24.
/// </summary>
public class RuneFuryLanguage : BaseLanguageAdapter
{

    BaseLanguageAdapter _name;

    public RuneFuryLanguage(BaseLanguageAdapter name)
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
        return "+{0} Fury to " + name + " Heroes";
    }

    protected override string getVietNamText()
    {
        return "+{0} Cuồng nộ cho hero " + name;
    }

    protected override string getDutchText()
    {
        return "+{0} Woede naar " + name + " helden";
    }

    protected override string getTurkishText()
    {
        return name + " Kahramanlara +{0}  Öfke";
    }
}
