/// <summary>
/// Supplies the label for the shop-entry button as one fixed string per supported language, one
/// override each, with no formatting or state, so every call for a given language returns the same
/// text. GetMoreDiamondDialog reads it through the inherited getText() to label its confirm button.
/// </summary>
public class EnterShopLanguage: BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Enter Shop";
    }

    protected override string getSpanishText()
    {
        return "Entrar en tienda";
    }

    protected override string getRussianText()
    {
        return "Войти в магазин";
    }

    protected override string getItalianText()
    {
        return "Entra nel negozio";
    }

    protected override string getChineseSimpleText()
    {
        return "进入商店";
    }

    protected override string getChineseTradText()
    {
        return "進入商店";
    }

    protected override string getJapaneseText()
    {
        return "お店を入力します。";
    }

    protected override string getGermanText()
    {
        return "Geben Sie Shop ";
    }

    protected override string getFrenchText()
    {
        return "Entrer dans la boutique";
    }

    protected override string getVietNamText()
    {
        return "Vào của hàng";
    }

    protected override string getDutchText()
    {
        return "Ga naar de winkel";
    }

    protected override string getTurkishText()
    {
        return "Dükkana Gir";
    }
}
