/*
 * Promote dialog title; only the English and Vietnamese texts are overridden.
 */
using UnityEngine;

public class PromoteMemberLAnguage : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Promote Vice Leader";
	}

	protected override string getVietNamText () {
        return "Nâng lên phó clan";
    }
}
