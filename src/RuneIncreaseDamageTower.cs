/// <summary>
/// Builds a localized damage-bonus sentence around a name supplied by another language adapter.
/// Each override splices that name into its own fixed wording. Chinese places it inside the
/// sentence and Japanese places it first, while the others append it. RuneInfoResolver pairs this
/// class with TowerLanguage.
/// </summary>
public class RuneIncreaseDamageTower : BaseLanguageAdapter
{
    /// <summary>
    /// The wrapped adapter is read again on every call, so the inserted name follows whatever text
    /// it returns at that moment.
    /// </summary>
    BaseLanguageAdapter _name;

    public RuneIncreaseDamageTower(BaseLanguageAdapter name)
    {
        _name = name;
    }

    string name
    {
        get
        {
            // Nothing here caches the result, so each getXText call makes one fresh getText call
            // on the wrapped adapter.
            return _name.getText();
        }
    }

    override protected string getEnglishText()
    {
        // For example, a name of "Tower" gives "Increase Damage for Tower".
        return "Increase Damage for " + name;
    }
    override protected string getSpanishText()
    {
        return "Aumentar daño para la " + name;
    }
    override protected string getRussianText()
    {
        return "Увеличивает урон юнитам " + name;
    }
    override protected string getItalianText()
    {
        return "Aumenta il Danno per le Unità della " + name;
    }
    override protected string getChineseSimpleText()
    {
        return "增加" + name + "的伤害";
    }
    override protected string getChineseTradText()
    {
        return "增加" + name + "的傷害";
    }
    override protected string getJapaneseText()
    {
        return name + "の与えるダメージを増加する";
    }
    override protected string getGermanText()
    {
        return "Erhöht den Schaden der " + name;
    }
    override protected string getFrenchText()
    {
        return "Augmenter les dommages de " + name;
    }
    override protected string getVietNamText()
    {
        return "Tăng sát thương cho " + name;
    }
    override protected string getDutchText()
    {
        return "Verhoog schade van " + name;
    }
    override protected string getTurkishText()
    {
        return "Kulenin Hasarını arttırır";
    }
}
