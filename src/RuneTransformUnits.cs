/// <summary>
/// Builds a sentence about turning a unit type into its elite form. Each pattern uses {0} twice,
/// and string.Format fills both with the same wrapped name. For example, "Supporter" gives
/// "Transform Supporter into Elite Supporter". Only English, Vietnamese, Dutch and Turkish are
/// overridden.
/// </summary>
public class RuneTransformUnits : BaseLanguageAdapter
{
    BaseLanguageAdapter _name;

    public RuneTransformUnits(BaseLanguageAdapter name)
    {
        _name = name;
    }

    string name
    {
        get
        {
            return _name.getText();
        }
    }

    override protected string getEnglishText()
    {
        return string.Format("Transform {0} into Elite {0}", name);
    }

    override protected string getVietNamText()
    {
        return string.Format("Biến lính {0} thành lính {0} tinh nhuệ ", name);
    }
    override protected string getDutchText()
    {
        return string.Format("Transformeer {0} in Elite {0} ", name);
    }
    override protected string getTurkishText()
    {
        return string.Format("{0}leri Seçkin {0}lere dönüştür", name);
    }

}
