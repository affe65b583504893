/// <summary>
/// Supplies a short "reload game" label in twelve languages, one fixed literal per override. Unlike
/// the rune texts, it has no {0} placeholder and wraps no other adapter, so getText returns text
/// ready to show. NoteReloadLanguage holds the longer sentence with the same wording, so keep the
/// two in step when one is edited.
/// </summary>
public class ReloadLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reload game";
    }

    protected override string getSpanishText()
    {
        return "volver a cargar el juego";
    }

    protected override string getRussianText()
    {
        return "Перезагрузить игру";
    }

    protected override string getItalianText()
    {
        return "Ricarica gioco";
    }

    protected override string getChineseSimpleText()
    {
        return "重新加载游戏";
    }

    protected override string getChineseTradText()
    {
        return "重新加載遊戲";
    }

    protected override string getJapaneseText()
    {
        return "ゲームを再開";
    }

    protected override string getGermanText()
    {
        return "Spiel neu laden";
    }

    protected override string getFrenchText()
    {
        return "Recharger le jeu";
    }

    protected override string getVietNamText()
    {
        return "Tải lại game";
    }

    protected override string getDutchText()
    {
        return "Herlaad spel";
    }

    protected override string getTurkishText()
    {
        return "Oyunu yenile";
    }
}
