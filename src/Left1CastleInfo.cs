/// <summary>
/// Localized label for the gold row of the castle info dialog.
/// CastleInfoDialogAdapter.getInfoLine1Left returns it, so it sits in the left cell while the
/// formatted gold capacity fills the right cell. All twelve languages are overridden, each
/// returning a fixed string with no formatting placeholders.
/// </summary>
public class Left1CastleInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Capacidad de oro";
    }

    protected override string getRussianText()
    {
        return "Вместимость золота";
    }

    /// <summary>
    /// The label is static, so the capacity number is never part of this text.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Gold capacity";
    }

    protected override string getItalianText()
    {
        return "Capienza d'oro";
    }

    protected override string getChineseSimpleText()
    {
        return "黄金容量";
    }

    protected override string getChineseTradText()
    {
        return "黃金容量";
    }

    protected override string getJapaneseText()
    {
        return "ゴールド貯蔵限度";
    }

    protected override string getGermanText()
    {
        return "Goldkapazität";
    }

    protected override string getFrenchText()
    {
        return "Capacité d'Or";
    }

    protected override string getVietNamText()
    {
        return "Sức Chứa Vàng";
    }

    protected override string getDutchText()
    {
        return "Goud capaciteit";
    }

    protected override string getTurkishText()
    {
        return "Altın Kapasitesi";
    }
}
