/// <summary>
/// Supplies, in twelve languages, a one-sentence instruction asking the player to press the button
/// below to reload the game. Each override returns a fixed literal. Nothing is formatted or joined
/// with another adapter, so getText yields the final text.
/// </summary>
public class NoteReloadLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// None of these strings holds a {0} placeholder or braces, so passing them through
    /// string.Format would leave them unchanged. Adding braces to a literal would change that.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Click the button below to reload the game";
    }

    protected override string getSpanishText()
    {
        return "Haz click en el botón debajo para cargar nuevamente el juego";
    }

    protected override string getRussianText()
    {
        return "Нажмите на кнопку для перезагрузки игры";
    }

    protected override string getItalianText()
    {
        return "Clicca il pulsante qui sotto per ricaricare il gioco";
    }

    protected override string getChineseSimpleText()
    {
        return "点击下面的按钮重新加载游戏";
    }

    protected override string getChineseTradText()
    {
        return "點擊下面的按鈕重新加載遊戲";
    }

    protected override string getJapaneseText()
    {
        return "ボタンを押してゲームを再開してください";
    }

    protected override string getGermanText()
    {
        return "Klicke auf die Schaltfläche unten, um das Spiel neu zu laden ";
    }

    protected override string getFrenchText()
    {
        return "Cliquez sur le bouton ci-dessous pour recharger le jeu";
    }

    protected override string getVietNamText()
    {
        return "Nhấn vào nút bên dưới để tại lại game";
    }

    protected override string getDutchText()
    {
        return "Klik op de knop hieronder om het spel te herladen";
    }

    protected override string getTurkishText()
    {
        return "Oyunu yenilemek için aşağıdaki tuşa basın";
    }
}
