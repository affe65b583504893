/*
 * Note for the promote dialog; only the English and Vietnamese texts are overridden.
 */
using UnityEngine;

public class NoteClanPromoteLanguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Do you want to promote this member to vice leader?";
	}

	protected override string getVietNamText () {
        return "Bạn có muốn nâng thành viên này thành phó clan ?";
    }
}
