/// <summary>
/// Supplies the Ranged Attack label as one constant per language across twelve BaseLanguageAdapter
/// overrides, with Simplified Chinese, Traditional Chinese and Japanese each given a string of
/// their own.
/// </summary>
public class RangedATKLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Rango de ataque";
  }

  protected override string getRussianText()
  {
    return "Дальняя атака";
  }

  protected override string getEnglishText()
  {
    return "Ranged Attack";
  }

  protected override string getItalianText()
  {
    return "Attacco di ampio raggio";
  }

  protected override string getChineseSimpleText()
  {
    return "范围攻击";
  }

  protected override string getChineseTradText()
  {
    return "範圍攻擊";
  }

  protected override string getJapaneseText()
  {
    return "範囲攻撃";
  }

  protected override string getGermanText()
  {
    return "Fernangriff";
  }

  protected override string getFrenchText()
  {
    return "Attaque à Distance";
  }

  protected override string getVietNamText()
  {
    return "Xạ Chiến";
  }

  protected override string getDutchText()
  {
    return "Afstands aanval";
  }

  protected override string getTurkishText()
  {
    return "Menzilli Saldırı";
  }
}
