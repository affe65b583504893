/// <summary>
/// Builds a percentage health bonus line from a per-language template and the wrapped adapter's
/// text, reading that text through name on each call. The {0} is left in place for a later format
/// call to fill with the value. RuneDesResolver uses it for ids 37–48, 73–75 and 93–98.
/// </summary>
public class RuneHealthLanguage : BaseLanguageAdapter
{
    BaseLanguageAdapter _name;

    public RuneHealthLanguage(BaseLanguageAdapter name)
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
        return "+{0}% " + name + " Health";
    }

    protected override string getSpanishText()
    {
        return "+{0}% de salud de " + name;
    }

    protected override string getRussianText()
    {
        return "+{0}% здоровья " + name;
    }

    protected override string getItalianText()
    {
        // With "Mietitore" and 5 the result is "+5% Salute Mietitore".
        return "+{0}% Salute " + name;
    }

    protected override string getChineseSimpleText()
    {
        return "+{0}%" + name + "健康";
    }

    protected override string getChineseTradText()
    {
        return "+{0}%" + name + "健康";
    }

    protected override string getJapaneseText()
    {
        return name + "のライフを+{0}%増加する";
    }

    protected override string getGermanText()
    {
        return "+{0}% " + name + "-Leben";
    }

    protected override string getFrenchText()
    {
        // Works as in RuneAttackLanguage: only the exact text "Avant-garde" gets "Santé d'".
        // GateLanguage's "Porte", for example, gives "+{0}% Santé de Porte".
        if (name.Equals("Avant-garde"))
        {
            return "+{0}% Santé d'" + name;
        }
        return "+{0}% Santé de " + name;
    }

    protected override string getVietNamText()
    {
        return "+{0}% Máu của " + name;
    }

    protected override string getDutchText()
    {
        return "+{0}% " + name + " leven";
    }

    protected override string getTurkishText()
    {
        return name + "ler için +%{0} Can";
    }
}
