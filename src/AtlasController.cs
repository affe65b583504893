/// <summary>
/// The game's sprite atlases. Sprites load by name when first asked for, so preloading only has to
/// make the atlases ready; the splash waits for isAllResourceLoaded before leaving.
/// </summary>
public class AtlasController {
	private static AtlasController ins;

	public Atlas uiAtlas;
	public Atlas runeAtlas;
	public Atlas iconSkillAtlas;
	public Atlas terrainAtlas;
	public Atlas wordAtlas;
	public HQUnlockAtlas hqUnlockAtlas;
	public bool isAllResourceLoaded;

	public static AtlasController instance {
		get {
			if (ins == null) {
				ins = new AtlasController();
				ins.preload();
			}
			return ins;
		}
	}

	public void preload() {
		if (isAllResourceLoaded) {
			return;
		}
		uiAtlas = new Atlas("Atlas/UI");
		runeAtlas = new Atlas("Atlas/Rune");
		iconSkillAtlas = new Atlas("Atlas/IconSkill");
		terrainAtlas = new Atlas("Atlas/Terrain");
		wordAtlas = new Atlas("Atlas/Word");
		hqUnlockAtlas = new HQUnlockAtlas("Atlas/HQUnlock");
		isAllResourceLoaded = true;
	}
}
