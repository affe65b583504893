/// <summary>
/// Returns the Health Bonus label for each of twelve languages as a constant string, where the
/// Italian and German texts keep a trailing space that is part of the returned value and the two
/// Chinese getters differ in script.
/// </summary>
public class HealthBonusLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Bono de salud de";
  }

  protected override string getRussianText()
  {
    return "Увеличение здоровья";
  }

  protected override string getEnglishText()
  {
    return "Health Bonus";
  }

  protected override string getItalianText()
  {
    return "Bonus salute del ";
  }

  protected override string getChineseSimpleText()
  {
    return "健康奖金";
  }

  protected override string getChineseTradText()
  {
    return "健康獎金";
  }

  protected override string getJapaneseText()
  {
    return "ライフボーナス";
  }

  protected override string getGermanText()
  {
    return "Lebensbonus ";
  }

  protected override string getFrenchText()
  {
    return "Bonus de Santé";
  }

  protected override string getVietNamText()
  {
    return "Máu cộng thêm";
  }

  protected override string getDutchText()
  {
    return "Levens bonus";
  }

  protected override string getTurkishText()
  {
    return "Can Bonusu";
  }
}
