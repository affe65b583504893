/// <summary>
/// Builds the academy's info dialog content. Only the title, the note and the prefab path of
/// BaseInfoDialogAdapter are filled, and every info-line cell keeps the base's empty string. The
/// note comes from NoteAcademyInfo and the title from TitleAcademyInfo, both BaseLanguageAdapter
/// subclasses whose per-language overrides are read through the inherited getText.
/// </summary>
public class AcademyInfoDialogAdapter : BaseInfoDialogAdapter
{
	/// <summary>
	/// Held only to hand to TitleAcademyInfo, which reads its level each time a title is built.
	/// </summary>
	private BuildingV2 b;

	public AcademyInfoDialogAdapter(BuildingV2 b)
	{
		this.b = b;
	}

	public override string getNote()
	{
		return new NoteAcademyInfo().getText();
	}

	/// <summary>
	/// A fresh TitleAcademyInfo is built on every call, so nothing is cached and a changed level
	/// shows on the next call.
	/// </summary>
	public override string getTitle()
	{
		return new TitleAcademyInfo(b).getText();
	}

	public override string getBuildingPrefabPath()
	{
		// The folder number is the constant 1, so the path is always
		// Prefabs/Buildings/Academy/1/UI_Academy at every level, unlike the castle's level
		// buckets.
		return string.Format("Prefabs/Buildings/Academy/{0}/UI_Academy", new object[1] { 1 });
	}
}
/// <summary>
/// Fixed description that does not depend on the building; each override returns one language's
/// sentence.
/// </summary>
public class NoteAcademyInfo : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "Academia mejora las habilidades de batalla de tus tropas";
	}

	protected override string getRussianText()
	{
		return "Академия улучшает боеспособность ваших войск";
	}

	protected override string getEnglishText()
	{
		return "Academy upgrades the battle ability of your troops.";
	}

	protected override string getItalianText()
	{
		return "L'Accademia aumenta le abilità in battaglia delle tue truppe.";
	}

	protected override string getChineseSimpleText()
	{
		return "学院升级你的部队的战斗能力。";
	}

	protected override string getChineseTradText()
	{
		return "學院升級你的部隊的戰鬥能力。";
	}

	protected override string getJapaneseText()
	{
		return "アカデミーでは、部隊の戦闘能力が上昇します。";
	}

	protected override string getGermanText()
	{
		return "Die Akademie verbessert die Kampffähigkeit Deiner Truppen.";
	}

	protected override string getFrenchText()
	{
		return "L'Académie améliore la capacité de combat de vos troupes.";
	}

	protected override string getVietNamText()
	{
		return "Học viện nâng cao khả năng chiến đấu của lính";
	}

	protected override string getDutchText()
	{
		return "Academie upgrade de gevechtsvermogen van jouw troepen";
	}

	protected override string getTurkishText()
	{
		return "Akademi askerlerinin savaş yeteneklerini geliştirir.";
	}
}
public class TitleAcademyInfo : BaseLanguageAdapter
{
	private BuildingV2 b;

	public TitleAcademyInfo(BuildingV2 b)
	{
		this.b = b;
	}

	/// <summary>
	/// Every variant formats the level at call time; for level 3 the English one gives "Academy
	/// Level 3", while the Chinese and Turkish variants put the number first.
	/// </summary>
	protected override string getSpanishText()
	{
		return string.Format("Academia Nivel {0}", b.level);
	}

	protected override string getRussianText()
	{
		return string.Format("Академия Уровень {0}", b.level);
	}

	protected override string getEnglishText()
	{
		return string.Format("Academy Level {0}", b.level);
	}

	protected override string getItalianText()
	{
		return string.Format("Accademia Livello {0}", b.level);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("{0} 级学院", b.level);
	}

	protected override string getChineseTradText()
	{
		return string.Format("{0} 級學院", b.level);
	}

	protected override string getJapaneseText()
	{
		return string.Format("アカデミー レベル {0}", b.level);
	}

	protected override string getGermanText()
	{
		return string.Format("Akademie Level {0}", b.level);
	}

	protected override string getFrenchText()
	{
		return string.Format("Académie Niveau {0}", b.level);
	}

	protected override string getVietNamText()
	{
		return string.Format("Học viện Level {0}", b.level);
	}

	protected override string getDutchText()
	{
		return string.Format("Academie Niveau {0}", b.level);
	}

	protected override string getTurkishText()
	{
		return string.Format("Seviye {0} Akademi ", b.level);
	}
}
