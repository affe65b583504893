/// <summary>
/// Supplies the academy title in twelve languages as constant strings, which AcademyDialog.setData
/// reads through getText for the dialog title and AcademyDialogItem puts on the first line of a
/// locked card's unlock text.
/// </summary>
public class TitleAcademyDialogLanguage : BaseLanguageAdapter
{
  protected override string getSpanishText()
  {
    return "Academia";
  }

  protected override string getRussianText()
  {
    return "Академия";
  }

  protected override string getEnglishText()
  {
    return "Academy";
  }

  protected override string getItalianText()
  {
    return "Accademia";
  }

  protected override string getChineseSimpleText()
  {
    return "学院";
  }

  protected override string getChineseTradText()
  {
    return "學院";
  }

  protected override string getJapaneseText()
  {
    return "アカデミー";
  }

  protected override string getGermanText()
  {
    return "Akademie";
  }

  protected override string getFrenchText()
  {
    return "Académie";
  }

  protected override string getVietNamText()
  {
    return "Học Viện";
  }

  protected override string getDutchText()
  {
    return "Academie";
  }

  protected override string getTurkishText()
  {
    return "Akademi";
  }
}
