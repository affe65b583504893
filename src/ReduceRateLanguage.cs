/// <summary>
/// Provides the Reduce Rate label for twelve languages through constant-returning overrides, where
/// both Chinese getters return identical text and the Dutch string ends in a trailing space that is
/// part of the returned value.
/// </summary>
public class ReduceRateLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Reducir tasa";
  }

  protected override string getRussianText()
  {
    return "Уменьшить на";
  }

  protected override string getEnglishText()
  {
    return "Reduce Rate";
  }

  protected override string getItalianText()
  {
    return "Tasso di riduzione";
  }

  protected override string getChineseSimpleText()
  {
    return "降低率";
  }

  protected override string getChineseTradText()
  {
    return "降低率";
  }

  protected override string getJapaneseText()
  {
    return "消費率削減";
  }

  protected override string getGermanText()
  {
    return "Rate reduzieren";
  }

  protected override string getFrenchText()
  {
    return "Taux de Réduction";
  }

  protected override string getVietNamText()
  {
    return "Tỉ lệ giảm";
  }

  protected override string getDutchText()
  {
    return "Vermindering ";
  }

  protected override string getTurkishText()
  {
    return "Azalma Oranı";
  }
}
