/// <summary>
/// Builds a fury-bonus sentence for heroes of a given type by formatting the wrapped adapter's text
/// into English, Vietnamese, Dutch and Turkish patterns. Only those four languages are overridden;
/// the rest come from BaseLanguageAdapter.
/// </summary>
public class RuneIncreaseFuryUnits : BaseLanguageAdapter
{
    BaseLanguageAdapter _name;

    public RuneIncreaseFuryUnits(BaseLanguageAdapter name)
    {
        _name = name;
    }

    string name
    {
        get
        {
            return _name.getText();
        }
    }

    override protected string getEnglishText()
    {
        // With a name of "Supporter" this gives "Increase Fury for Supporter Heroes".
        return string.Format("Increase Fury for {0} Heroes", name);
    }
    override protected string getVietNamText()
    {
        return string.Format("Tăng cuồng nộ cho hero {0}", name);
    }
    override protected string getDutchText()
    {
        return string.Format("Verhoog woede voor {0} helden", name);
    }
    override protected string getTurkishText()
    {
        return string.Format("{0} Kahramanlar için Öfkeyi arttır", name);
    }
}
