/// <summary>
/// Builds an armor increase line with no number by joining a per-language phrase with the wrapped
/// adapter's text. Unlike the rune bonus classes, it has no {0} placeholder, so the result is final
/// text. Chinese puts the name inside the phrase and Japanese puts it first. With GateLanguage in
/// English the result is "Increase Armor for Gate".
/// </summary>
public class RuneIncreaseArmorGate : BaseLanguageAdapter
{

    BaseLanguageAdapter _name;

    public RuneIncreaseArmorGate(BaseLanguageAdapter name)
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
        return "Increase Armor for " + name;
    }

    protected override string getSpanishText()
    {
        return "Incrementar armadura para la " + name;
    }

    protected override string getRussianText()
    {
        return "Увеличивает броню " + name;
    }

    protected override string getItalianText()
    {
        return "Aumenta l'Armatura per le Unità del " + name;
    }

    protected override string getChineseSimpleText()
    {
        return "給" + name + "增加护甲";
    }

    protected override string getChineseTradText()
    {
        return "給" + name + "增加護甲";
    }

    protected override string getJapaneseText()
    {
        return name + "のアーマーを増加する";
    }

    protected override string getGermanText()
    {
        return "Erhöht die Rüstung der " + name;
    }

    protected override string getFrenchText()
    {
        return "Augmenter l'Armure de " + name;
    }

    protected override string getVietNamText()
    {
        return "Tăng giáp cho " + name;
    }

    protected override string getDutchText()
    {
        return "Verhoog pantser van" + name;
    }

    protected override string getTurkishText()
    {
        // Ignores the wrapped name and returns one fixed gate phrase. Every adapter passed to the
        // constructor therefore yields the same Turkish text.
        return "Kapının Zırhını arttırır";
    }
}
