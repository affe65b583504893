/// <summary>
/// Supplies the demote caption that ClanMemberAuthorizationDialog places on its demote button in
/// Start. Every override except the two Chinese ones embeds a \n line break, so the caption wraps
/// onto two lines.
/// </summary>
public class DemoteToMemberButtonLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        // The spaces around the break are kept, so the first line ends with a space and the second
        // begins with one.
        return "Demote to \n Member";
    }

    protected override string getSpanishText()
    {
        return "Descender al \nmiembro";
    }

    protected override string getRussianText()
    {
        return "Преобразование\nабзаца в член";
    }

    protected override string getItalianText()
    {
        return "Diminuisci per \nil membro";
    }

    protected override string getChineseSimpleText()
    {
        return "降级为成员";
    }

    protected override string getChineseTradText()
    {
        return "降級為成員";
    }

    protected override string getJapaneseText()
    {
        return "メンバー\nに降格します。";
    }

    protected override string getGermanText()
    {
        return "Herabstufen,\nMitglied";
    }

    protected override string getFrenchText()
    {
        return "Rétrograder\nà membre";
    }

    protected override string getVietNamText()
    {
        return "Hạ xuống \n thành viên";
    }

    protected override string getDutchText()
    {
        return "Degraderen \ntot lid ";
    }
    protected override string getTurkishText()
    {
        return "Üye için\nindirgeme";
    }
}
