/// <summary>
/// Supplies the Unit Size label as one literal per language across twelve overrides of
/// BaseLanguageAdapter, and the English getter sitting mid-list changes nothing since each override
/// replaces the base method of the same name.
/// </summary>
public class SizeLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Tamaño de la unidad";
  }

  protected override string getRussianText()
  {
    return "Размер юнита";
  }

  protected override string getEnglishText()
  {
    return "Unit Size";
  }

  protected override string getItalianText()
  {
    return "quantità dell'unità";
  }

  protected override string getChineseSimpleText()
  {
    return "部队大小";
  }

  protected override string getChineseTradText()
  {
    return "部隊大小";
  }

  protected override string getJapaneseText()
  {
    return "部隊サイズ";
  }

  protected override string getGermanText()
  {
    return "Größe der Einheit";
  }

  protected override string getFrenchText()
  {
    return "Taille de l'Unité";
  }

  protected override string getVietNamText()
  {
    return "Size Lính";
  }

  protected override string getDutchText()
  {
    return "eenheidsgrootte";
  }

  protected override string getTurkishText()
  {
    return "Birim boyutu";
  }
}
