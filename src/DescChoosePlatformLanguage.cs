/*
 * Returns the prompt asking which device type to link to, in English and Vietnamese.
 */
using UnityEngine;

public class DescChoosePlatformLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Choose the type of the device you want to link to:";
    }

    protected override string getVietNamText()
    {
        return "Chọn loại thiết bị mà bạn muốn link đến";
    }
}
