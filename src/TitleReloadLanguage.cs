/// <summary>
/// Supplies, in twelve languages, a short question asking whether anyone is still there, one fixed
/// literal per override. No placeholder or wrapped adapter is involved, so getText returns final
/// text. The Chinese and Japanese literals use full-width question marks, so keep that form when
/// editing them.
/// </summary>
public class TitleReloadLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Anyone there ?";
    }

    protected override string getSpanishText()
    {
        return "¿Hay alguien allí?";
    }

    protected override string getRussianText()
    {
        return "Здесь есть кто-нибудь?";
    }

    protected override string getItalianText()
    {
        return "C'è nessuno?";
    }

    protected override string getChineseSimpleText()
    {
        return "有人在吗？";
    }

    protected override string getChineseTradText()
    {
        return "有人在嗎 ？";
    }

    protected override string getJapaneseText()
    {
        return "まだプレイ中ですか？";
    }

    protected override string getGermanText()
    {
        return "Ist da jemand?";
    }

    protected override string getFrenchText()
    {
        return "Il y a quelqu'un ?";
    }

    protected override string getVietNamText()
    {
        return "Có ai ở đó không?";
    }

    protected override string getDutchText()
    {
        return "Is er iemand?";
    }

    protected override string getTurkishText()
    {
        return "Orda biri var mı ?";
    }
}
