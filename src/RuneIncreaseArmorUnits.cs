/// <summary>
/// Builds an armor increase line for a unit type by inserting the wrapped adapter's text through
/// string.Format, so no placeholder remains in the result. Turkish uses plain concatenation
/// instead. Russian, Italian and both Chinese variants compare the name with fixed strings and
/// return a hand-written sentence on a match. That ties those branches to the exact texts of the
/// name adapters, so editing a name adapter's literal can switch which sentence appears.
/// </summary>
public class RuneIncreaseArmorUnits : BaseLanguageAdapter
{

    BaseLanguageAdapter _name;

    public RuneIncreaseArmorUnits(BaseLanguageAdapter name)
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
        return string.Format("Increase Armor for {0} Units", name);
    }

    protected override string getSpanishText()
    {
        return string.Format("Incrementar armadura para las unidades de {0}", name);
    }

    protected override string getRussianText()
    {
        // ReaperLanguage's Russian text is "жнеца", so a reaper wrapper takes this branch. There
        // "юнитам-{0}м" formats to "юнитам-жнецам". Any other name uses the plain form below.
        if (name.Equals("жнеца"))
        {
            return string.Format("Увеличивает броню юнитам-{0}м", name);
        }
        return string.Format("Увеличивает броню юнитам {0}", name);
    }

    protected override string getItalianText()
    {
        if (name.Equals("Avanguardia"))
        {
            return "Aumenta l'Armatura per le Unità d'Avanguardia";
        }
        // Matches ReaperLanguage's Italian "Mietitore". These three branches return fixed
        // sentences without inserting name, so only other names reach the Format call.
        if (name.Equals("Mietitore"))
        {
            return "Aumenta l'Armatura per le Unità Mietitrici";
        }
        if (name.Equals("Supporto"))
        {
            return "Aumenta l'Armatura per le Unità di Supporto";
        }
        return string.Format("Aumenta l'Armatura per le Unità del {0}", name);
    }

    protected override string getChineseSimpleText()
    {
        if (name.Equals("先锋"))
        {
            return "为先锋单位增加护甲";
        }
        if (name.Equals("收割者"))
        {
            return "增加收割单位的装甲";
        }
        if (name.Equals("支持者"))
        {
            return "增加护腿单位";
        }
        // Any name not matched above, such as GateLanguage's "门" or CavalryLanguage's "骑兵",
        // reaches this fixed string, and name is not inserted. The traditional-script method below
        // compares against its own spellings.
        return "增加骑兵部队的装甲";
    }

    protected override string getChineseTradText()
    {
        if (name.Equals("先鋒"))
        {
            return "為先鋒單位增加護甲";
        }
        if (name.Equals("收割者"))
        {
            return "增加收割單位的裝甲";
        }
        if (name.Equals("支持者"))
        {

            return "增加護腿單位";
        }
        return "增加騎兵部隊的裝甲";
    }

    protected override string getJapaneseText()
    {
        return string.Format("{0}のアーマーを増加する", name);
    }

    protected override string getGermanText()
    {
        return string.Format("Erhöht die Rüstung der {0}-Einheiten", name);
    }

    protected override string getFrenchText()
    {
        return string.Format("Augmenter l'Armure des unités {0}", name);
    }

    protected override string getVietNamText()
    {
        return string.Format("Tăng giáp cho lính {0}", name);
    }

    protected override string getDutchText()
    {
        return string.Format("Verhoog pantser van {0} eenheid", name);
    }

    protected override string getTurkishText()
    {
        return name + " birliklerin Zırhını arttırır";
    }
}
