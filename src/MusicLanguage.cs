/// <summary>
/// Gives the music label in twelve languages, each an overridden BaseLanguageAdapter getter
/// returning a constant, so repeated getText() calls always give the same text. The Vietnamese
/// literal is a two-word phrase, and the Chinese getters use simplified and traditional forms of
/// the same word.
/// </summary>
public class MusicLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Music";
    }

    protected override string getSpanishText()
    {
        return "Música";
    }

    protected override string getRussianText()
    {
        return "Музыка";
    }

    protected override string getItalianText()
    {
        return "Musica";
    }

    protected override string getChineseSimpleText()
    {
        return "音乐";
    }

    protected override string getChineseTradText()
    {
        return "音樂";
    }

    protected override string getJapaneseText()
    {
        return "音楽";
    }

    protected override string getGermanText()
    {
        return "Musik";
    }

    protected override string getFrenchText()
    {
        return "Musique";
    }

    protected override string getVietNamText()
    {
        return "Nhạc Nền";
    }

    protected override string getDutchText()
    {
        return "Muziek";
    }

    protected override string getTurkishText()
    {
        return "Müzik";
    }
}
