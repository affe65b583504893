/// <summary>
/// Gives the save-game-data label in twelve languages, each as a fixed literal returned by an
/// overridden BaseLanguageAdapter getter. Every language has its own string, and the simplified and
/// traditional Chinese versions differ in their characters. Each getter returns a constant, so
/// repeated getText() calls produce identical text.
/// </summary>
public class SaveGameDataLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Save game Data";
    }

    protected override string getSpanishText()
    {
        return "Guardar datos del juego";
    }

    protected override string getRussianText()
    {
        return "Сохранить данные игры";
    }

    protected override string getItalianText()
    {
        return "Salva i Dati del Gioco";
    }

    protected override string getChineseSimpleText()
    {
        return "保存游戏数据";
    }

    protected override string getChineseTradText()
    {
        return "保存遊戲數據";
    }

    protected override string getJapaneseText()
    {
        return "ゲームデータをセーブ";
    }

    protected override string getGermanText()
    {
        return "Spieldaten speichern";
    }

    protected override string getFrenchText()
    {
        return "Sauvegarder les données du jeu";
    }

    protected override string getVietNamText()
    {
        return "Lưu Data game";
    }

    protected override string getDutchText()
    {
        return "Bewaar speldata";
    }

    protected override string getTurkishText()
    {
        return "Oyun Verisini Kaydet";
    }
}
