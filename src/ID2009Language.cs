/*
 * Only English is overridden; TraininngCampResolver uses it for id 2009.
 */
using UnityEngine;

public class ID2009Language : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Double Shoot";
	}
}
