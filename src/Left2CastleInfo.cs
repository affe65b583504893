/// <summary>
/// Localized label for the food row of the castle info dialog.
/// CastleInfoDialogAdapter.getInfoLine2Left shows it in the left cell, and the food capacity from
/// CastleV2 is formatted into the right cell of that row. Each of the twelve overrides returns a
/// constant string without placeholders.
/// </summary>
public class Left2CastleInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Capacidad de alimento";
    }

    protected override string getRussianText()
    {
        return "Вместимость продовольствия";
    }

    protected override string getEnglishText()
    {
        return "Food capacity";
    }

    protected override string getItalianText()
    {
        return "Capienza di cibo";
    }

    protected override string getChineseSimpleText()
    {
        return "食物容量";
    }

    protected override string getChineseTradText()
    {
        return "食物容量";
    }

    protected override string getJapaneseText()
    {
        return "食料貯蔵限度";
    }

    protected override string getGermanText()
    {
        return "Nahrungskapazität";
    }

    protected override string getFrenchText()
    {
        return "Capacité de Nourriture";
    }

    protected override string getVietNamText()
    {
        return "Sức chứa lương thực";
    }

    protected override string getDutchText()
    {
        // Returned exactly as written, lower-case first letter included.
        return "voedsel capaciteit";
    }

    protected override string getTurkishText()
    {
        return "Erzak Kapasitesi";
    }
}
