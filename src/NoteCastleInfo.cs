/// <summary>
/// Supplies the castle's descriptive note, shown through CastleInfoDialogAdapter.getNote, which
/// builds a new instance per call. Every override returns a fixed paragraph with no placeholders
/// and no dependence on the castle's level or state, so the note reads the same at every level. All
/// twelve languages are overridden here.
/// </summary>
public class NoteCastleInfo : BaseLanguageAdapter
{
    /// <summary>
    /// Only this override's string changes when Spanish text is edited; the others are independent
    /// literals rather than delegating to English as the hero title classes do.
    /// </summary>
    protected override string getSpanishText()
    {
        return "El castillo es el corazón de tu capital. Mejora el Castillo para almacenar más recursos en la boveda.";
    }

    protected override string getRussianText()
    {
        return "Замок - это сердце вашей столицы. Повышая уровень Замка, вы сможете хранить больше ресурсов. Также вы можете разблокировать дополнительные юниты и здания.";
    }

    protected override string getEnglishText()
    {
        return "Castle is the heart of your capital. Upgrade your Castle to store more resources in the vault. You may also unlock more units and buildings.";
    }

    protected override string getItalianText()
    {
        return "Il Castello è il cuore della capitale. Fai aumentare di livello il Castello per immagazzinare più risorse al suo interno. Puoi anche sbloccare nuovi edifici ed unità.";
    }

    protected override string getChineseSimpleText()
    {
        return "城堡是你首都的心脏。 升级城堡以在库中存储更多的资源。 您也可以解锁更多的单位和建筑物。";
    }

    protected override string getChineseTradText()
    {
        return "城堡是你首都的心臟。你也可以解鎖更多的單位和建築物。";
    }

    protected override string getJapaneseText()
    {
        return "城塞は首都の要。これをアップグレードすることで貯蔵できる物資の量が増加します。他の建物のロックを解除することも可能です。";
    }

    protected override string getGermanText()
    {
        // The string ends with a space, which is returned as part of the note.
        return "Das Schloss ist das Herz Deiner Hauptstadt. Verbessere das Schloss, um mehr Ressourcen im Tresor lagern zu können. Du kannst dadurch auch weitere Einheiten und Gebäude freischalten. ";
    }

    protected override string getFrenchText()
    {
        return "Le Château est le cœur de votre capitale. Améliorez le Château pour stocker plus de ressources dans le coffre-fort. Vous pouvez également déverrouiller plus d'unités et de bâtiments.";
    }

    protected override string getVietNamText()
    {
        return "Lâu đài là trung tâm của thành phố của bạn . Nâng cấp lâu đài để nâng sức chứa của kho và bạn có thể mở khóa nhiều lính và công trình";
    }

    protected override string getDutchText()
    {
        return "Het kasteel is het hart van jouw hoofdstad. Upgrade het kasteel om meer middelen op te slaan in de kluis. je kunt ook nieuwe eenheden en gebouwen ontsluiten";
    }

    protected override string getTurkishText()
    {
        // Like the German text, this string ends with a trailing space that is part of the
        // returned value.
        return "Kale şehrinin kalbidir. Kasada daha fazla kaynak depolamak için Kaleyi geliştir. Aynı zamanda daha çok birliğin ve binaların kilidini açabilirsin. ";
    }
}
