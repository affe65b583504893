/*
 * Returns "Devastation Tower" for English and Vietnamese. Other languages use
 * BaseLanguageAdapter's own implementations.
 */
using UnityEngine;


public class TitleSkill6400Language : BaseLanguageAdapter  {

    protected override string getEnglishText()
    {
        return "Devastation Tower";
    }

    protected override string getVietNamText()
    {
        return getEnglishText();
    }

}
