/// <summary>
/// Provides the Damage label through twelve overrides of BaseLanguageAdapter, each returning a
/// constant for one language, and since each override is bound by name, the Spanish and Russian
/// getters coming before English here has no effect.
/// </summary>
public class DamageLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Daño";
  }

  protected override string getRussianText()
  {
    return "Урон";
  }

  protected override string getEnglishText()
  {
    return "Damage";
  }

  protected override string getItalianText()
  {
    return "Danno";
  }

  protected override string getChineseSimpleText()
  {
    return "损伤";
  }

  protected override string getChineseTradText()
  {
    return "損傷";
  }

  protected override string getJapaneseText()
  {
    return "ダメージ";
  }

  protected override string getGermanText()
  {
    return "Schaden";
  }

  protected override string getFrenchText()
  {
    return "Dommage";
  }

  protected override string getVietNamText()
  {
    return "Sát thương";
  }

  protected override string getDutchText()
  {
    return "Schade";
  }

  protected override string getTurkishText()
  {
    return "Hasar";
  }
}
