/// <summary>
/// Produces localized text for a damage bonus on a unit type, taking the type name from a wrapped
/// language adapter and formatting it into each language's sentence. Russian, Italian and Chinese
/// first compare the name with fixed strings and return a differently shaped sentence when one
/// matches. Any other name falls through to each method's last return.
/// </summary>
public class RuneIncreaseDamageUnits : BaseLanguageAdapter
{
    /// <summary>
    /// Set once in the constructor. RuneInfoResolver passes VanguardLanguage, ReaperLanguage,
    /// SupporterLanguage or CavalryLanguage here.
    /// </summary>
    BaseLanguageAdapter _name;

    public RuneIncreaseDamageUnits(BaseLanguageAdapter name)
    {
        _name = name;
    }

    string name
    {
        get
        {
            // Evaluated on each read, so a method that tests name and then formats it calls
            // getText more than once. A null result would throw at the Equals call.
            return _name.getText();
        }
    }

    override protected string getEnglishText()
    {
        return string.Format("Increase Damage for {0} Units", name);
    }
    override protected string getSpanishText()
    {
        return string.Format("Aumentar daño para las unidades de {0}", name);
    }
    override protected string getRussianText()
    {
        // Only this one name takes the hyphenated form with an added ending; every other Russian
        // name is appended after a space.
        if (name.Equals("жнеца"))
        {
            return string.Format("Увеличивает урон юнитам-{0}м", name);
        }

        return string.Format("Увеличивает урон юнитам {0}", name);
    }
    override protected string getItalianText()
    {
        // The three matched names get complete sentences with no placeholder; string.Format with
        // no arguments returns such text unchanged. Every other name goes into the "del {0}"
        // pattern.
        if (name.Equals("Avanguardia"))
        {
            return string.Format("Aumenta il Danno per le Unità d'Avanguardia");
        }
        if (name.Equals("Mietitore"))
        {
            return string.Format("Aumenta il Danno per le Unità Mietitrici");
        }
        if (name.Equals("Supporto"))
        {
            return string.Format("Aumenta il Danno per le Unità di Supporto");
        }

        return string.Format("Aumenta il Danno per le Unità del {0}", name);
    }
    override protected string getChineseSimpleText()
    {
        // Names are compared in the wrapped adapter's own script. When none of the three matches,
        // the last return gives a fixed sentence that does not contain name.
        if (name.Equals("先锋"))
        {
            return "增加先锋单位的伤害";
        }
        if (name.Equals("收割者"))
        {
            return "增加收割单位的伤害";
        }
        if (name.Equals("支持者"))
        {
            return "增加支持单位的伤害";
        }

        return "增加骑兵部队的伤害";
    }
    override protected string getChineseTradText()
    {
        // Same three-way check as the simplified version, with the traditional forms of the
        // compared names and of the results.
        if (name.Equals("先鋒"))
        {
            return "增加先鋒單位的傷害";
        }
        if (name.Equals("收割者"))
        {
            return "增加收割單位的傷害";
        }
        if (name.Equals("支持者"))
        {
            return "增加支持單位的傷害";
        }

        return "增加騎兵部隊的傷害";
    }
    override protected string getJapaneseText()
    {
        // The name comes first, followed by the particle and the verb phrase.
        return string.Format("{0}の与えるダメージを増加する", name);
    }
    override protected string getGermanText()
    {
        return string.Format("Erhöht den Schaden der {0}-Einheiten", name);
    }
    override protected string getFrenchText()
    {
        return string.Format("Augmenter les dommages des unités {0}", name);
    }
    override protected string getVietNamText()
    {
        return string.Format("Tăng sát thương cho lính {0} ", name);
    }
    override protected string getDutchText()
    {
        return string.Format("Verhoog schade van {0} eenheid ", name);
    }
    override protected string getTurkishText()
    {
        return string.Format("{0} birliklerin Hasarını arttırır", name);
    }
}
