/// <summary>
/// Holds the Damage Barrier label as twelve fixed strings, one protected override per supported
/// language, reached through the base adapter's getText, with the Simplified and Traditional
/// Chinese texts written separately, each in its own script.
/// </summary>
public class DamageBarrierLanguage : BaseLanguageAdapter
{
  protected override string getEnglishText()
  {
    return "Damage Barrier";
  }

  protected override string getSpanishText()
  {
    return "Barrera de daño";
  }

  protected override string getRussianText()
  {
    return "Барьер от урона";
  }

  protected override string getItalianText()
  {
    return "Danneggia la Barriera";
  }

  protected override string getChineseSimpleText()
  {
    return "伤害障碍";
  }

  protected override string getChineseTradText()
  {
    return "傷害障礙";
  }

  protected override string getJapaneseText()
  {
    return "ダメージバリア";
  }

  protected override string getGermanText()
  {
    return "Schadensbarriere";
  }

  protected override string getFrenchText()
  {
    return "Barrière de Protection";
  }

  protected override string getVietNamText()
  {
    return "Rào chắn sát thương";
  }

  protected override string getDutchText()
  {
    return "Schadebarrière";
  }

  protected override string getTurkishText()
  {
    return "Hasar Bariyeri";
  }
}
