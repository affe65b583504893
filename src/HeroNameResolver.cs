/*
 * Builds the id-to-name table once, on the first resolve call, and reuses it afterwards, so each
 * call with one id returns the same adapter object.
 */
using System.Collections.Generic;

/// <summary>
/// Maps hero ids to their name texts; an unknown id gives null.
/// </summary>
public class HeroNameResolver {

	private static HeroNameResolver _instance;

	/// <summary>
	/// Dictionary.Add throws on a repeated key, so each hero id may appear only once in the
	/// constructor.
	/// </summary>
	private Dictionary<int, BaseLanguageAdapter> heroNames = new Dictionary<int, BaseLanguageAdapter>();

	private HeroNameResolver() {
		heroNames.Add(101, new Name101Language());
		heroNames.Add(102, new Name102Language());
		heroNames.Add(103, new Name103Language());
		heroNames.Add(104, new Name104Language());
		heroNames.Add(105, new Name105Language());
		heroNames.Add(201, new Name201Language());
		heroNames.Add(202, new Name202Language());
		heroNames.Add(203, new Name203Language());
		heroNames.Add(301, new Name301Language());
		heroNames.Add(302, new Name302Language());
		heroNames.Add(401, new Name401Language());
		heroNames.Add(402, new Name402Language());
		heroNames.Add(499, new Name499Language());
	}

	public static BaseLanguageAdapter resolve(int heroId) {
		if (_instance == null) {
			_instance = new HeroNameResolver();
		}
		BaseLanguageAdapter adapter;
		// TryGetValue keeps an unknown id, such as 106, from throwing and yields null instead.
		return _instance.heroNames.TryGetValue(heroId, out adapter) ? adapter : null;
	}
}
