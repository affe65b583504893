/// <summary>
/// Supplies the Training Cost label for twelve languages, each override returning a fixed string
/// with no computation, the two Chinese getters differing only in script and every value returned
/// exactly as written.
/// </summary>
public class TrainingCostLanguage : BaseLanguageAdapter
{
  protected override string getEnglishText()
  {
    return "Training Cost";
  }

  protected override string getSpanishText()
  {
    return "Costo de capacitación";
  }

  protected override string getRussianText()
  {
    return "Стоимость обучения";
  }

  protected override string getItalianText()
  {
    return "Costi di formazione";
  }

  protected override string getChineseSimpleText()
  {
    return "培训费用";
  }

  protected override string getChineseTradText()
  {
    return "培訓費用";
  }

  protected override string getJapaneseText()
  {
    return "トレーニング費用";
  }

  protected override string getGermanText()
  {
    return "Schulungskosten";
  }

  protected override string getFrenchText()
  {
    return "dépense en formation";
  }

  protected override string getVietNamText()
  {
    return "Giá Tạo";
  }

  protected override string getDutchText()
  {
    return "Trainingskosten";
  }

  protected override string getTurkishText()
  {
    return "Eğitim Bedeli";
  }
}
