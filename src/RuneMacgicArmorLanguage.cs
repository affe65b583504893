/// <summary>
/// Returns a magic-shield line that still contains a {0} placeholder. The wrapped adapter's text is
/// concatenated into the template here, and the value after the plus sign is left for a later
/// string.Format by whoever uses the result. Since only concatenation happens in this class, {0}
/// reaches the caller unchanged.
/// </summary>
public class RuneMacgicArmorLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Set in the constructor; its text is read on every call through the name property.
    /// </summary>
    BaseLanguageAdapter _name;

    public RuneMacgicArmorLanguage(BaseLanguageAdapter name)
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
        // No Format call here; the {0} stays literal in the returned string.
        return "+{0} Magic Shield to " + name;
    }
    override protected string getSpanishText()
    {
        return "+{0} Magic Shield to " + name;
    }
    override protected string getRussianText()
    {
        return "+{0} магический щит " + name;
    }
    /// <summary>
    /// Avanguardia starts with a vowel, so it takes the elided article "all'" instead of "al";
    /// every other name uses "al".
    /// </summary>
    override protected string getItalianText()
    {
        if (name.Equals("Avanguardia"))
        {
            return "+{0} Scudo Magico all'" + name;
        }

        return "+{0} Scudo Magico al " + name;
    }
    override protected string getChineseSimpleText()
    {
        return "+{0}魔法盾" + name;
    }
    override protected string getChineseTradText()
    {
        return "+{0}魔法盾" + name;
    }
    override protected string getJapaneseText()
    {
        // Japanese and Turkish put name first, so the placeholder sits mid-sentence; a later
        // Format still fills it by index.
        return name + "の魔法シールドを+{0}増加する";
    }
    override protected string getGermanText()
    {
        return "+{0} Magisches Schild des " + name;
    }
    override protected string getFrenchText()
    {
        return "+{0} Bouclier magique à " + name;
    }
    override protected string getVietNamText()
    {
        return "+{0} Giáp phép cho " + name;
    }
    override protected string getDutchText()
    {
        return "+{0} Magisch schild " + name;
    }
    override protected string getTurkishText()
    {
        return name + "lere +{0} Büyü Kalkanı ";
    }
}
