/*
 * Maps training-camp ids to BaseLanguageAdapter objects that supply their localized names. A
 * lazily created single instance fills one dictionary in its constructor with three id ranges:
 * 1–20, 1001–1015 and 2001–2010. resolve goes through that instance and returns the adapter for an
 * id, or null when the id is not registered.
 */
using System.Collections.Generic;
public class TraininngCampResolver {



	static TraininngCampResolver _instance;
	/// <summary>
	/// Filled only in the constructor; nothing shown adds or removes entries afterwards.
	/// </summary>
	Dictionary<int, BaseLanguageAdapter> TrainingStage = new Dictionary<int, BaseLanguageAdapter> ();

	/// <summary>
	/// Dictionary.Add throws ArgumentException on a repeated key, so every id below must be unique
	/// or building the instance fails.
	/// </summary>
	private TraininngCampResolver () {	
		TrainingStage.Add (1, new ID1TraingCampLanguage());
		TrainingStage.Add (2, new ID2TraingCampLanguage());
		TrainingStage.Add (3, new ID3TraingCampLanguage());
		TrainingStage.Add (4, new ID4TraingCampLanguage());
		TrainingStage.Add (5, new ID5TraingCampLanguage());
		TrainingStage.Add (6, new ID6TraingCampLanguage());
		TrainingStage.Add (7, new ID7TraingCampLanguage());
		TrainingStage.Add (8, new ID8TraingCampLanguage());
		TrainingStage.Add (9, new ID9TraingCampLanguage());
		TrainingStage.Add (10, new ID10TraingCampLanguage());
		TrainingStage.Add (11, new ID11TraingCampLanguage());
		TrainingStage.Add (12, new ID12TraingCampLanguage());
		TrainingStage.Add (13, new ID13TraingCampLanguage());
		TrainingStage.Add (14, new ID14TraingCampLanguage());
		TrainingStage.Add (15, new ID15TraingCampLanguage());
		TrainingStage.Add (16, new ID16TraingCampLanguage());
		TrainingStage.Add (17, new ID17TraingCampLanguage());
		TrainingStage.Add (18, new ID18TraingCampLanguage());
		TrainingStage.Add (19, new ID19TraingCampLanguage());
		TrainingStage.Add (20, new ID20TraingCampLanguage());

		// This range reuses adapter classes in a different order and creates new instances of
		// them; for example, 1005 maps to a fresh ID4TraingCampLanguage, separate from the one
		// under 4.
		TrainingStage.Add (1001, new ID1TraingCampLanguage());
		TrainingStage.Add (1002, new ID2TraingCampLanguage());
		TrainingStage.Add (1003, new ID3TraingCampLanguage());
		TrainingStage.Add (1004, new Name100Language());
		TrainingStage.Add (1005, new ID4TraingCampLanguage());
		TrainingStage.Add (1006, new Name200Language());
		TrainingStage.Add (1007, new ID5TraingCampLanguage());
		TrainingStage.Add (1008, new ID6TraingCampLanguage());
		TrainingStage.Add (1009, new ID8TraingCampLanguage());
		TrainingStage.Add (1010, new Name400Language());
		TrainingStage.Add (1011, new ID7TraingCampLanguage());
		TrainingStage.Add (1012, new ID9TraingCampLanguage());
		TrainingStage.Add (1013, new ID10TraingCampLanguage());
		TrainingStage.Add (1014, new ID11TraingCampLanguage());
		TrainingStage.Add (1015, new ID20TraingCampLanguage());

		// Here 2001 reuses ID19TraingCampLanguage, 2002–2006 reuse ID12–ID16, and 2007–2010 use
		// adapters that override English only.
		TrainingStage.Add (2001, new ID19TraingCampLanguage());
		TrainingStage.Add (2002, new ID12TraingCampLanguage());
		TrainingStage.Add (2003, new ID13TraingCampLanguage());
		TrainingStage.Add (2004, new ID14TraingCampLanguage());
		TrainingStage.Add (2005, new ID15TraingCampLanguage());
		TrainingStage.Add (2006, new ID16TraingCampLanguage());
		TrainingStage.Add (2007, new ID2007Language());
		TrainingStage.Add (2008, new ID2008Language());
		TrainingStage.Add (2009, new ID2009Language());
		TrainingStage.Add (2010, new ID2010Language());
	}

	/// <summary>
	/// Builds the resolver on first access and returns the same object afterwards.
	/// </summary>
	public static TraininngCampResolver instance {
		get {
			if (_instance == null) {
				_instance = new TraininngCampResolver();
			} 
			return _instance;
		}
	}

	public static BaseLanguageAdapter resolve(int id) {
		return instance._resolve (id);
	}

	/// <summary>
	/// Checks the key, then indexes: resolve(1005) gives the ID4 adapter, while resolve(21) or
	/// resolve(0) gives null, so callers must check the result.
	/// </summary>
	public BaseLanguageAdapter _resolve(int id) {
		if (TrainingStage.ContainsKey (id)) {
			return TrainingStage [id];
		} 
		return null;
	}
}
