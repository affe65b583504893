/*
 * Returns "Miracle Gate" for English and Vietnamese. Other languages use BaseLanguageAdapter's own
 * implementations.
 */
using UnityEngine;


public class TitleSkill5400Language : BaseLanguageAdapter  {

    protected override string getEnglishText()
    {
        return "Miracle Gate";
    }

    protected override string getVietNamText()
    {
        return getEnglishText();
    }

}
