/// <summary>
/// Builds a flat armor bonus line by joining a per-language template with the text of the adapter
/// given to the constructor. The {0} stays in the returned string for a later format call to fill
/// with the bonus. Japanese and Turkish put the name first. RuneDesResolver uses it for ids 49–60,
/// 76–78 and 99–104.
/// </summary>
public class RuneArmorLanguage : BaseLanguageAdapter
{
    BaseLanguageAdapter _name;

    public RuneArmorLanguage(BaseLanguageAdapter name)
    {
        _name = name;
    }

    /// <summary>
    /// Calls the wrapped adapter's getText on every access, with nothing cached. A null adapter
    /// passed to the constructor throws here, not when it is stored.
    /// </summary>
    private string name
    {
        get
        {
            return _name.getText();
        }
    }

    protected override string getEnglishText()
    {
        return "+{0} Armor to " + name;
    }

    protected override string getSpanishText()
    {
        return "+{0} armadura al  " + name;
    }

    protected override string getRussianText()
    {
        return "+{0} броня " + name;
    }

    protected override string getItalianText()
    {
        // The elided "all'" is used only when the name text is exactly "Avanguardia".
        // ReaperLanguage's "Mietitore", for example, gives "+{0} Armatura al Mietitore".
        if (name.Equals("Avanguardia"))
        {
            return "+{0} Armatura all'" + name;
        }
        return "+{0} Armatura al " + name;
    }

    protected override string getChineseSimpleText()
    {
        return "+{0}盔甲给" + name;
    }

    protected override string getChineseTradText()
    {
        return "+{0}盔甲给" + name;
    }

    protected override string getJapaneseText()
    {
        return name + "のアーマーを+{0}増加する";
    }

    protected override string getGermanText()
    {
        return "+{0} Rüstung des " + name;
    }

    protected override string getFrenchText()
    {
        return "+{0} Armure à " + name;
    }

    protected override string getVietNamText()
    {
        return "+{0} giáp cho " + name;
    }

    protected override string getDutchText()
    {
        return "+{0} Pantser " + name;
    }

    protected override string getTurkishText()
    {
        return name + "ler +{0} Zırh";
    }
}
