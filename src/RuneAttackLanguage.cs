/// <summary>
/// Builds a percentage attack bonus line by joining a per-language template with the wrapped
/// adapter's text, read afresh through name each time. The {0} is left for a later format call to
/// fill with the value. With CavalryLanguage in English, for example, the result is "+{0}% Cavalry
/// Attack". RuneDesResolver uses it for ids 1–12, 61–63 and 81–86.
/// </summary>
public class RuneAttackLanguage : BaseLanguageAdapter
{
    BaseLanguageAdapter _name;

    public RuneAttackLanguage(BaseLanguageAdapter name)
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
        return "+{0}% " + name + " Attack";
    }

    protected override string getSpanishText()
    {
        return "+{0}% de ataque de " + name;
    }

    protected override string getRussianText()
    {
        return "+{0}% атаки " + name;
    }

    protected override string getItalianText()
    {
        return "Attacco " + name + " +{0}%";
    }

    protected override string getChineseSimpleText()
    {
        return "+{0}%" + name + "攻击";
    }

    protected override string getChineseTradText()
    {
        return "+{0}%" + name + "攻擊";
    }

    protected override string getJapaneseText()
    {
        return name + "の攻撃力を+{0}%増加する";
    }

    protected override string getGermanText()
    {
        return "+{0}% " + name + "-Attacke";
    }

    protected override string getFrenchText()
    {
        // The elided "d'" is picked only when the name text equals "Avant-garde" exactly. Any
        // other name takes "de": ReaperLanguage's "Faucheur", for example, gives "+{0}% Attaque de
        // Faucheur".
        if (name.Equals("Avant-garde"))
        {
            return "+{0}% Attaque d'" + name;
        }
        return "+{0}% Attaque de " + name;
    }

    protected override string getVietNamText()
    {
        return "+{0}% Tấn công " + name;
    }

    protected override string getDutchText()
    {
        return "+{0}% " + name + " aanval";
    }

    protected override string getTurkishText()
    {
        return name + "ler için +%{0} saldırı";
    }
}
