/// <summary>
/// Produces localized text for a magic-shield bonus on a unit type, formatting the wrapped
/// adapter's name into each language's sentence. Russian, Italian and both Chinese methods test the
/// name against fixed strings and return dedicated sentences on a match. Otherwise they fall back
/// to a general form. The checks use exact, case-sensitive Equals, so the wrapped adapter's text
/// must match these strings character for character.
/// </summary>
public class RuneIncreaseMagicArmorUnits : BaseLanguageAdapter
{
    /// <summary>
    /// Assigned once in the constructor; RuneInfoResolver passes Vanguard, Reaper, Supporter or
    /// Cavalry language adapters.
    /// </summary>
    BaseLanguageAdapter _name;

    public RuneIncreaseMagicArmorUnits(BaseLanguageAdapter name)
    {
        _name = name;
    }

    string name
    {
        get
        {
            // Called anew on every read; a null here would throw at the first Equals below.
            return _name.getText();
        }
    }

    override protected string getEnglishText()
    {
        return string.Format("Increase Magic Shield for {0} Units", name);
    }
    override protected string getSpanishText()
    {
        return string.Format("Incrementar escudo mágico para las unidades de {0}", name);
    }
    override protected string getRussianText()
    {
        if (name.Equals("жнеца"))
        {
            // The hyphenated form with its added ending is reserved for this one name; other names
            // are appended after a space.
            return string.Format("Увеличивает магический щит юнитам-{0}м", name);
        }

        return string.Format("Увеличивает магический щит юнитам {0}", name);
    }
    override protected string getItalianText()
    {
        if (name.Equals("Avanguardia"))
        {
            // These three matches each return a finished sentence, and Format has no arguments to
            // insert. Unmatched names use the "del {0}" form at the end.
            return string.Format("Aumenta lo Scudo Magico per le Unità d'Avanguardia");
        }
        if (name.Equals("Mietitore"))
        {
            return string.Format("Aumenta lo Scudo Magico per le Unità Mietitrici");
        }
        if (name.Equals("Supporto"))
        {
            return string.Format("Aumenta lo Scudo Magico per le Unità di Supporto");
        }

        return string.Format("Aumenta lo Scudo Magico per le Unità del {0}", name);
    }
    override protected string getChineseSimpleText()
    {
        if (name.Equals("先锋"))
        {
            // Only the first match uses a different word order, with the preposition first. When
            // nothing matches, the last return is a fixed sentence without name.
            return "为先锋单位增加魔法盾";
        }
        if (name.Equals("收割者"))
        {
            return "增加收割单位的魔法盾";
        }
        if (name.Equals("支持者"))
        {
            return "增加支持者单位的魔法盾";
        }

        return "增加骑兵部队的魔法盾";
    }
    override protected string getChineseTradText()
    {
        if (name.Equals("先鋒"))
        {
            // Traditional-script counterpart of the simplified checks, with the same branch order
            // and results written in traditional characters.
            return "為先鋒單位增加魔法盾";
        }
        if (name.Equals("收割者"))
        {
            return "增加收割單位的魔法盾";
        }
        if (name.Equals("支持者"))
        {
            return "增加支持者單位的魔法盾";
        }

        return "增加騎兵部隊的魔法盾";
    }
    override protected string getJapaneseText()
    {
        // The name is placed first, followed by the shield-increase phrase.
        return string.Format("{0}の魔法シールドを増加する", name);
    }
    override protected string getGermanText()
    {
        return string.Format("Erhöht das magische Schild der {0}-Einheiten", name);
    }
    override protected string getFrenchText()
    {
        return string.Format("Augmenter le Bouclier Magique des unités {0}", name);
    }
    override protected string getVietNamText()
    {
        return string.Format("Tăng giáp phép cho lính {0} ", name);
    }
    override protected string getDutchText()
    {
        return string.Format("Verhoog magisch schild van {0} eenheid", name);
    }
    override protected string getTurkishText()
    {
        return string.Format("{0} birliklerin Büyü Kalkanını arttırır", name);
    }
}
