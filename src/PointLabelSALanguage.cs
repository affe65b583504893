/// <summary>
/// Supplies the English label text that goes before the arena point value.
/// </summary>
public class PointLabelSALanguage : BaseLanguageAdapter{

    protected override string getEnglishText()    
    {
        return "Holy Grail:";
    }
}
