/// <summary>
/// Returns the Magic Armor label for twelve languages, each override a fixed string with no logic,
/// with Simplified and Traditional Chinese written in different characters so the two getters are
/// kept separate.
/// </summary>
public class MagicArmorLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Armadura mágica";
  }

  protected override string getRussianText()
  {
    return "Магические ворота";
  }

  protected override string getEnglishText()
  {
    return "Magic Armor";
  }

  protected override string getItalianText()
  {
    return "Armatura Magica";
  }

  protected override string getChineseSimpleText()
  {
    return "魔法护甲";
  }

  protected override string getChineseTradText()
  {
    return "魔法護甲";
  }

  protected override string getJapaneseText()
  {
    return "魔法アーマー";
  }

  protected override string getGermanText()
  {
    return "Magische Rüstung";
  }

  protected override string getFrenchText()
  {
    return "Armure Magique";
  }

  protected override string getVietNamText()
  {
    return "Giáp Phép";
  }

  protected override string getDutchText()
  {
    return "Magisch schild";
  }

  protected override string getTurkishText()
  {
    return "büyü kalkanı";
  }
}
