/// <summary>
/// Builds a localized magic-shield bonus sentence for a structure named by a wrapped language
/// adapter. Most languages join the name to a fixed phrase by concatenation, while the Chinese
/// variants use string.Format to place it mid-sentence. RuneInfoResolver uses it with GateLanguage
/// for ids 64 to 66. The name is fetched again on every call, so nothing is cached between
/// languages.
/// </summary>
public class RuneIncreaseMagicArmorGate : BaseLanguageAdapter
{
    /// <summary>
    /// Only written in the constructor; the name property reads through it each time.
    /// </summary>
    BaseLanguageAdapter _name;

    public RuneIncreaseMagicArmorGate(BaseLanguageAdapter name)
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
        // With a name of "Gate" this gives "Increase Magic Shield for Gate".
        return "Increase Magic Shield for " + name;
    }
    override protected string getSpanishText()
    {
        return "Incrementar escudo mágico para la " + name;
    }
    override protected string getRussianText()
    {
        return "Увеличивает магический щит " + name;
    }
    override protected string getItalianText()
    {
        return "Aumenta lo Scudo Magico per le Unità del " + name;
    }
    override protected string getChineseSimpleText()
    {
        // Both Chinese scripts share this pattern, with name inserted before the possessive
        // particle.
        return string.Format("增加{0}的魔法盾", name);
    }
    override protected string getChineseTradText()
    {
        return string.Format("增加{0}的魔法盾", name);
    }
    override protected string getJapaneseText()
    {
        // Japanese places name before the particle rather than after the verb.
        return name + "の魔法シールドを増加する";
    }
    override protected string getGermanText()
    {
        return "Erhöht das magische Schild der " + name;
    }
    override protected string getFrenchText()
    {
        return "Augmenter le Bouclier Magique de " + name;
    }
    override protected string getVietNamText()
    {
        return "Tăng giáp phép cho " + name;
    }
    override protected string getDutchText()
    {
        return "Verhoog magisch schild van " + name;
    }
    override protected string getTurkishText()
    {
        return "Kapının Büyü Kalkanını arttırır";
    }
}
