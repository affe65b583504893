/*
 * Single English override; TraininngCampResolver registers it for id 2010.
 */
using UnityEngine;

public class ID2010Language : BaseLanguageAdapter {

	protected override string getEnglishText () {
		return "Toxin Scorpion";
	}
}
