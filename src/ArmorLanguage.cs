/// <summary>
/// Supplies the Armor label in twelve languages, one protected override per language from English
/// to Turkish, each returning a fixed string, so callers go through the inherited getText, and both
/// Chinese getters return the same text.
/// </summary>
public class ArmorLanguage : BaseLanguageAdapter
{
  protected override string getEnglishText()
  {
    return "Armor";
  }

  protected override string getSpanishText()
  {
    return "Armadura";
  }

  protected override string getRussianText()
  {
    return "Броня";
  }

  protected override string getItalianText()
  {
    return "Armatura";
  }

  protected override string getChineseSimpleText()
  {
    return "盔甲";
  }

  protected override string getChineseTradText()
  {
    return "盔甲";
  }

  protected override string getJapaneseText()
  {
    return "アーマー";
  }

  protected override string getGermanText()
  {
    return "Rüstung";
  }

  protected override string getFrenchText()
  {
    return "Armure";
  }

  protected override string getVietNamText()
  {
    return "Giáp";
  }

  protected override string getDutchText()
  {
    return "Pantser";
  }

  protected override string getTurkishText()
  {
    return "zırh";
  }
}
