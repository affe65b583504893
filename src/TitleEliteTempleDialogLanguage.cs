/*
 * Title for the elite temple dialog, with English and Vietnamese overrides.
 * EliteTempleDialog.setData puts it in its title text.
 */
using Obdemex.Xml;
using UnityEngine;

public class TitleEliteTempleDialogLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Elite Temple";
    }
    protected override string getVietNamText()
    {
        return "Ngôi đền Chiến binh";
    }
}
