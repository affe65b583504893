/*
 * Holds the skill-name adapters for the same 13 hero ids as HeroNameResolver, built lazily on the
 * first resolve. FurySkillShowingController and HeroInfoDialog read it, and both show no skill
 * name when it gives null.
 */
using System.Collections.Generic;

/// <summary>
/// Maps hero ids to the names of their skills; an unknown id gives null.
/// </summary>
public class HeroTitleSkillResolver {

	private static HeroTitleSkillResolver _instance;

	private Dictionary<int, BaseLanguageAdapter> skillNames = new Dictionary<int, BaseLanguageAdapter>();

	/// <summary>
	/// A repeated Add would throw here, leaving _instance null so the next resolve tries to build
	/// the table again.
	/// </summary>
	private HeroTitleSkillResolver() {
		skillNames.Add(101, new Hero101TitleSkillLanguage());
		skillNames.Add(102, new Hero102TitleSkillLanguage());
		skillNames.Add(103, new Hero103TitleSkillLanguage());
		skillNames.Add(104, new Hero104TitleSkillLanguage());
		skillNames.Add(105, new Hero105TitleSkillLanguage());
		skillNames.Add(201, new Hero201TitleSkillLanguage());
		skillNames.Add(202, new Hero202TitleSkillLanguage());
		skillNames.Add(203, new Hero203TitleSkillLanguage());
		skillNames.Add(301, new Hero301TitleSkillLanguage());
		skillNames.Add(302, new Hero302TitleSkillLanguage());
		skillNames.Add(401, new Hero401TitleSkillLanguage());
		skillNames.Add(402, new Hero402TitleSkillLanguage());
		skillNames.Add(499, new Hero499TitleSkillLanguage());
	}

	public static BaseLanguageAdapter resolve(int heroId) {
		if (_instance == null) {
			_instance = new HeroTitleSkillResolver();
		}
		BaseLanguageAdapter adapter;
		// An id outside the table, like 106, gives null rather than an exception.
		return _instance.skillNames.TryGetValue(heroId, out adapter) ? adapter : null;
	}
}
