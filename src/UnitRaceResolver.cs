/*
 * Maps integer unit IDs to the BaseLanguageAdapter that names the unit's race. A lazily created
 * single instance builds the whole table once in its constructor, and the static resolve forwards
 * to _resolve on that instance. Lookups return the stored adapter itself, so callers of the same
 * ID share one object. An ID with no entry gives null, for example resolve(3500), since no 3500
 * key is added.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnitRaceResolver 
{

	static UnitRaceResolver _instance;

	/// <summary>
	/// Filled only in the constructor. Keys are unique, because Dictionary.Add throws on a repeated
	/// key.
	/// </summary>
	Dictionary<int, BaseLanguageAdapter> unitRaces = new Dictionary<int, BaseLanguageAdapter>();

	/// <summary>
	/// Private, so the instance property is the only way to build the table. Adding an ID that is
	/// already present here would throw when the table is first used.
	/// </summary>
	UnitRaceResolver()
	{
		unitRaces.Add (1100, new UnitRaceHumanLanguage ());
		unitRaces.Add (1200, new UnitRaceElfLanguage ());
		unitRaces.Add (1300, new UnitRaceOrcLanguage ());
		unitRaces.Add (1400, new UnitRaceUndeadLanguage ());
		unitRaces.Add (1500, new UnitRaceHumanLanguage ());
		unitRaces.Add (1600, new UnitRaceUndeadLanguage ());

		unitRaces.Add (2100, new UnitRaceHumanReaperLanguage ());
		unitRaces.Add (2200, new UnitRaceElfReaperLanguage ());
		unitRaces.Add (2300, new UnitRaceOrcReaperLanguage ());
		unitRaces.Add (2400, new UnitRaceUndeadReaperLanguage ());
		unitRaces.Add (2500, new UnitRaceHumanReaperLanguage ());
		unitRaces.Add (2600, new UnitRaceUndeadReaperLanguage ());

		unitRaces.Add (3100, new UnitRaceHumanSupporterLanguage ());
		unitRaces.Add (3200, new UnitRaceElfSupporterLanguage ());
		unitRaces.Add (3300, new UnitRaceOrcSupporterLanguage ());
		unitRaces.Add (3400, new UnitRaceUndeadSupporterLanguage ());
		unitRaces.Add (3600, new UnitRaceUndeadSupporterLanguage ());

		unitRaces.Add (4100, new UnitRaceHumanCavalryLanguage ());
		unitRaces.Add (4200, new UnitRaceElfCavalryLanguage ());
		unitRaces.Add (4300, new UnitRaceOrcCavalryLanguage ());
		unitRaces.Add (4400, new UnitRaceUndeadCavalryLanguage ());
		unitRaces.Add (4600, new UnitRaceUndeadCavalryLanguage ());

		// Repeats each ID above plus 100000 with the same adapter type. For example, 101100 = 1100
		// + 100000 maps to the Human adapter like 1100. Each entry gets its own new adapter
		// object.
		unitRaces.Add (101100, new UnitRaceHumanLanguage ());
		unitRaces.Add (101200, new UnitRaceElfLanguage ());
		unitRaces.Add (101300, new UnitRaceOrcLanguage ());
		unitRaces.Add (101400, new UnitRaceUndeadLanguage ());
		unitRaces.Add (101500, new UnitRaceHumanLanguage ());
		unitRaces.Add (101600, new UnitRaceUndeadLanguage ());

		unitRaces.Add (102100, new UnitRaceHumanReaperLanguage ());
		unitRaces.Add (102200, new UnitRaceElfReaperLanguage ());
		unitRaces.Add (102300, new UnitRaceOrcReaperLanguage ());
		unitRaces.Add (102400, new UnitRaceUndeadReaperLanguage ());
		unitRaces.Add (102500, new UnitRaceHumanReaperLanguage ());
		unitRaces.Add (102600, new UnitRaceUndeadReaperLanguage ());

		unitRaces.Add (103100, new UnitRaceHumanSupporterLanguage ());
		unitRaces.Add (103200, new UnitRaceElfSupporterLanguage ());
		unitRaces.Add (103300, new UnitRaceOrcSupporterLanguage ());
		unitRaces.Add (103400, new UnitRaceUndeadSupporterLanguage ());
		unitRaces.Add (103600, new UnitRaceUndeadSupporterLanguage ());

		unitRaces.Add (104100, new UnitRaceHumanCavalryLanguage ());
		unitRaces.Add (104200, new UnitRaceElfCavalryLanguage ());
		unitRaces.Add (104300, new UnitRaceOrcCavalryLanguage ());
		unitRaces.Add (104400, new UnitRaceUndeadCavalryLanguage ());
		unitRaces.Add (104600, new UnitRaceUndeadCavalryLanguage ());
	}

	/// <summary>
	/// The table is built on the first read, then reused by every later call.
	/// </summary>
	public static UnitRaceResolver instance
	{
		get
		{
			if (_instance == null) 
			{
				_instance = new UnitRaceResolver ();
			}
			return _instance;
		}

	}

	public static BaseLanguageAdapter resolve(int unitId)
	{
		return instance._resolve (unitId);
	}

	/// <summary>
	/// Uses ContainsKey before indexing, because the indexer would throw KeyNotFoundException for
	/// an absent ID.
	/// </summary>
	public BaseLanguageAdapter _resolve(int unitId)
	{
		if (unitRaces.ContainsKey (unitId)) 
		{
			return unitRaces[unitId] ;
		} 
		// Missing IDs, including 3500 and 4500, end here, so callers must handle null.
		return null;
	}
}
