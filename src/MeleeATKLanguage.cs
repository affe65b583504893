/// <summary>
/// Supplies the Melee Attack stat label by overriding one BaseLanguageAdapter getter for each of
/// twelve languages, every getter returning a literal and the class declaring no fields or other
/// members, so each call gives the same result.
/// </summary>
public class MeleeATKLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Ataque";
  }

  protected override string getRussianText()
  {
    return "рукопашную силу";
  }

  protected override string getEnglishText()
  {
    return "Melee Attack";
  }

  protected override string getItalianText()
  {
    return "Attacco mischia";
  }

  protected override string getChineseSimpleText()
  {
    return "近战攻击";
  }

  protected override string getChineseTradText()
  {
    return "近戰攻擊";
  }

  protected override string getJapaneseText()
  {
    return "近接攻撃";
  }

  protected override string getGermanText()
  {
    return "Nahkampfangriff";
  }

  protected override string getFrenchText()
  {
    return "Attaque de Mêlée";
  }

  protected override string getVietNamText()
  {
    return "Cận Chiến";
  }

  protected override string getDutchText()
  {
    return "melee-aanval";
  }

  protected override string getTurkishText()
  {
    return "yakın saldırı";
  }
}
