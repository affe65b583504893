/// <summary>
/// Holds the upgrade confirmation title as twelve constant strings, one per language override of
/// BaseLanguageAdapter, where the German text ends with a trailing space returned with it and the
/// two Chinese getters use their own scripts.
/// </summary>
public class TitleAcademyTroopUpgrade : BaseLanguageAdapter
{
  protected override string getEnglishText()
  {
    return "Upgrade Confirmation";
  }

  protected override string getSpanishText()
  {
    return "Confirmar mejora";
  }

  protected override string getRussianText()
  {
    return "Подтверждение улучшения";
  }

  protected override string getItalianText()
  {
    return "Conferma Aggiornamento";
  }

  protected override string getChineseSimpleText()
  {
    return "升级确认";
  }

  protected override string getChineseTradText()
  {
    return "升級確認";
  }

  protected override string getJapaneseText()
  {
    return "アップグレードの確定";
  }

  protected override string getGermanText()
  {
    return "Verbesserung Bestätigen ";
  }

  protected override string getFrenchText()
  {
    return "Confirmer l'amélioration";
  }

  protected override string getVietNamText()
  {
    return "Xác Nhận Nâng Cấp";
  }

  protected override string getDutchText()
  {
    return "Upgrade bevestiging";
  }

  protected override string getTurkishText()
  {
    return "Geliştirme Onayı";
  }
}
