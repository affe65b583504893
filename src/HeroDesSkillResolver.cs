/// <summary>
/// Maps hero ids to the descriptions of their skills; only hero 101 has one, any other id gives null.
/// </summary>
public class HeroDesSkillResolver {

	public static BaseLanguageAdapter resolve(int heroId) {
		if (heroId == 101) {
			return new Hero101DesSkillLanguage();
		}
		return null;
	}
}
