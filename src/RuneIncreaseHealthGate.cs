/// <summary>
/// Builds a localized health-bonus sentence for a structure whose name comes from a wrapped
/// language adapter, read fresh on each call. Most languages append or prepend the name to a fixed
/// phrase, while both Chinese variants format it into the middle. RuneInfoResolver pairs this class
/// with GateLanguage for ids 73 to 75.
/// </summary>
public class RuneIncreaseHealthGate : BaseLanguageAdapter
{
    /// <summary>
    /// Assigned only in the constructor; every property read below goes through it.
    /// </summary>
    BaseLanguageAdapter _name;

    public RuneIncreaseHealthGate(BaseLanguageAdapter name)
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
        // With a name of "Gate", English gives "Increase Health for Gate".
        return "Increase Health for " + name;
    }
    override protected string getSpanishText()
    {
        return "Incrementar salud para la " + name;
    }
    override protected string getRussianText()
    {
        return "Увеличивает здоровье " + name;
    }
    override protected string getItalianText()
    {
        return "Aumenta la Salute per le Unità del " + name;
    }
    override protected string getChineseSimpleText()
    {
        // Simplified and traditional Chinese use the identical pattern, with name placed between
        // the verb and the noun.
        return string.Format("增加{0}生命", name);
    }
    override protected string getChineseTradText()
    {
        return string.Format("增加{0}生命", name);
    }
    override protected string getJapaneseText()
    {
        // Japanese puts name before the particle, so the name leads the sentence.
        return name + "のライフを増加する";
    }
    override protected string getGermanText()
    {
        return "Erhöht das Leben der " + name;
    }
    override protected string getFrenchText()
    {
        return "Augmenter la santé de " + name;
    }
    override protected string getVietNamText()
    {
        return "Tăng máu cho " + name;
    }
    override protected string getDutchText()
    {
        return "Verhoog leven van " + name;
    }
    override protected string getTurkishText()
    {
        return "Kapının Canını arttırır";
    }
}
