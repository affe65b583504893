/// <summary>
/// Supplies the summon-rune title in twelve languages as fixed literals from overridden
/// BaseLanguageAdapter getters, read through the base getText(). Every language has its own
/// wording, and the Chinese getters differ only in simplified and traditional characters. Each
/// getter returns a constant, so repeated calls always give identical text.
/// </summary>
public class TitleRuneSummon : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Summon a Rune";
    }

    protected override string getSpanishText()
    {
        return "Convocar una runa";
    }

    protected override string getRussianText()
    {
        return "Призыв рун";
    }

    protected override string getItalianText()
    {
        return "Evoca una Runa";
    }

    protected override string getChineseSimpleText()
    {
        return "召唤符文";
    }

    protected override string getChineseTradText()
    {
        return "召喚符文";
    }

    protected override string getJapaneseText()
    {
        return "ルーンの召喚";
    }

    protected override string getGermanText()
    {
        return "Rune herbeibeschwören";
    }

    protected override string getFrenchText()
    {
        return "Invoquer une Rune";
    }

    protected override string getVietNamText()
    {
        return "Triệu hồi rune";
    }

    protected override string getDutchText()
    {
        return "Ontbied een rune";
    }

    protected override string getTurkishText()
    {
        return "Rün Çağır";
    }
}
