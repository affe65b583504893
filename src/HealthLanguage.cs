/// <summary>
/// Gives the Health label as twelve constant strings, one per language override, with both Chinese
/// getters sharing the same text and no fields declared, so a new instance can be created wherever
/// the label is needed.
/// </summary>
public class HealthLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Salud";
  }

  protected override string getRussianText()
  {
    return "здоровье";
  }

  protected override string getEnglishText()
  {
    return "Health";
  }

  protected override string getItalianText()
  {
    return "Salute";
  }

  protected override string getChineseSimpleText()
  {
    return "生命";
  }

  protected override string getChineseTradText()
  {
    return "生命";
  }

  protected override string getJapaneseText()
  {
    return "ライフ";
  }

  protected override string getGermanText()
  {
    return "Leben";
  }

  protected override string getFrenchText()
  {
    return "Santé";
  }

  protected override string getVietNamText()
  {
    return "Máu";
  }

  protected override string getDutchText()
  {
    return "Leven";
  }

  protected override string getTurkishText()
  {
    return "Can";
  }
}
