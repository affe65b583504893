/*
 * Overrides only the English getter; the resolver registers it under id 2007.
 */
using UnityEngine;

public class ID2007Language : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return " Double Shield";
	}
}
