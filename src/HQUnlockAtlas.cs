using UnityEngine;

/// <summary>
/// The icons of what the headquarters unlocks: unit and hero heads, gates, towers and buildings.
/// The static getters read the one that AtlasController holds.
/// </summary>
public class HQUnlockAtlas : Atlas {

	public HQUnlockAtlas(string folder) : base(folder) {
	}

	public Sprite getHead(int unitType) {
		return getSpriteByName("Head" + unitType);
	}

	public static Sprite getHeadSprite(int unitType) {
		return AtlasController.instance.hqUnlockAtlas.getHead(unitType);
	}

	public static Sprite getGateSprite(int type) {
		return getBuildingSprite("Gate_" + type);
	}

	public static Sprite getTowerSprite(int type) {
		return getBuildingSprite("Tower_" + type);
	}

	public static Sprite getBuildingSprite(string name) {
		return AtlasController.instance.hqUnlockAtlas.getSpriteByName(name);
	}
}
