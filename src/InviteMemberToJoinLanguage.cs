/// <summary>
/// Supplies the invite-members label with one override for each of twelve languages. None of them
/// contains a line break, so the label always renders on a single line.
/// </summary>
public class InviteMemberToJoinLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        // Every other override returns its own translation rather than falling back to this
        // English text.
        return "Invite members";
    }

    protected override string getSpanishText()
    {
        return "Invitar a los miembros";
    }

    protected override string getRussianText()
    {
        return "Пригласить членов";
    }

    protected override string getItalianText()
    {
        return "Invitare i membri";
    }

    protected override string getChineseSimpleText()
    {
        return "邀请会员";
    }

    protected override string getChineseTradText()
    {
        return "邀請會員";
    }

    protected override string getJapaneseText()
    {
        return "メンバーを招待します。";
    }

    protected override string getGermanText()
    {
        return "Mitglieder einladen";
    }

    protected override string getFrenchText()
    {
        return "Inviter des membres";
    }

    protected override string getVietNamText()
    {
        return "Mời thành viên";
    }

    protected override string getDutchText()
    {
        return "Leden uitnodigen";
    }

    protected override string getTurkishText()
    {
        return "Üyeler davet";
    }
}
