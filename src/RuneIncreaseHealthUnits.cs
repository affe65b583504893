/// <summary>
/// Produces localized text for a health bonus on a unit type, formatting the wrapped adapter's name
/// into each language's sentence. Russian, Italian and Chinese branch on exact name matches before
/// their general pattern, because particular names need different grammar there. The matches are
/// plain ordinal string comparisons against text in the adapter's output language.
/// </summary>
public class RuneIncreaseHealthUnits : BaseLanguageAdapter
{
    /// <summary>
    /// Set once in the constructor. RuneInfoResolver supplies the same four unit-name adapters it
    /// uses for the damage and magic-shield unit runes.
    /// </summary>
    BaseLanguageAdapter _name;

    public RuneIncreaseHealthUnits(BaseLanguageAdapter name)
    {
        _name = name;
    }

    string name
    {
        get
        {
            // Each read calls getText; a null from the wrapped adapter would make the Equals
            // checks below throw.
            return _name.getText();
        }
    }

    override protected string getEnglishText()
    {
        return string.Format("Increase Health for {0} Units", name);
    }
    override protected string getSpanishText()
    {
        return string.Format("Incrementar salud para las unidades de {0}", name);
    }
    override protected string getRussianText()
    {
        // Only this one name gets the hyphenated, suffixed form; any other name follows "юнитам"
        // after a space.
        if (name.Equals("жнеца"))
        {
            return string.Format("Увеличивает здоровье юнитам-{0}м", name);
        }

        return string.Format("Увеличивает здоровье юнитам {0}", name);
    }
    override protected string getItalianText()
    {
        // Each of these three matches returns a complete sentence with no placeholder. Any name
        // that matches none reaches the "del {0}" pattern at the end.
        if (name.Equals("Avanguardia"))
        {
            return string.Format("Aumenta la Salute per le Unità d'Avanguardia");
        }
        if (name.Equals("Mietitore"))
        {
            return string.Format("Aumenta la Salute per le Unità Mietitrici");
        }
        if (name.Equals("Supporto"))
        {
            return string.Format("Aumenta la Salute per le Unità di Supporto");
        }

        return string.Format("Aumenta la Salute per le Unità del {0}", name);
    }
    override protected string getChineseSimpleText()
    {
        // Compared with the simplified-script names; the final return is a fixed sentence that
        // ignores name entirely.
        if (name.Equals("先锋"))
        {
            return "增加先锋单位生命";
        }
        if (name.Equals("收割者"))
        {
            return "增加收益单位的生命";
        }
        if (name.Equals("支持者"))
        {
            return "增加支持单位的生命";
        }

        return "增加骑兵单位的生命";
    }
    override protected string getChineseTradText()
    {
        // Mirrors the simplified branch with traditional-script names and results, so both scripts
        // take the same branch for the same unit type.
        if (name.Equals("先鋒"))
        {
            return "增加先鋒單位生命";
        }
        if (name.Equals("收割者"))
        {
            return "增加收益單位的生命";
        }
        if (name.Equals("支持者"))
        {
            return "增加支持單位的生命";
        }

        return "增加騎兵單位的生命";
    }
    override protected string getJapaneseText()
    {
        // For a Japanese name the result reads name first, then the health-increase phrase.
        return string.Format("{0}のライフを増加する", name);
    }
    override protected string getGermanText()
    {
        return string.Format("Erhöht das Leben der {0}-Einheiten", name);
    }
    override protected string getFrenchText()
    {
        return string.Format("Augmenter la santé des unités {0}", name);
    }
    override protected string getVietNamText()
    {
        return string.Format("Tăng máu cho lính {0} ", name);
    }
    override protected string getDutchText()
    {
        return string.Format("Verhoog leven van de {0} eenheid ", name);
    }
    override protected string getTurkishText()
    {
        return string.Format("{0} birliklerin Canını arttırır", name);
    }
}
