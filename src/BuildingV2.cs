using UnityEngine;
using Sfs2X.Entities.Data;

/// <summary>
/// A building of the home base as the scene shows it: its record ("bi", "bl") and what the master
/// table of its kind says about its level and the next one. Costs, build time and the required
/// castle level are those of the next level.
/// </summary>
public class BuildingV2 {
	public int id;
	public int type;
	public int level;
	public BuildingState buildingState = BuildingState.Normal;
	public int upgradeCost;
	/// <summary>Milliseconds the upgrade to the next level takes.</summary>
	public long buildTime;
	public int requiredCastleLevel;
	/// <summary>Seconds left of the running upgrade.</summary>
	public long remainTime;
	public Transform myTransform;

	/// <summary>
	/// The kind that the id's building type names; a kind with no class of its own is a plain
	/// BuildingV2.
	/// </summary>
	public static BuildingV2 newInstance(ISFSObject o) {
		BuildingV2 b;
		switch (BuildingManager.getBuildingType(o.GetInt("bi"))) {
			case (int)BuildingType.CASTLE: b = new CastleV2(); break;
			case (int)BuildingType.GOLDMINE: b = new MarketStallV2(); break;
			case (int)BuildingType.GOLD_STORAGE: b = new GoldStorageV2(); break;
			case (int)BuildingType.WHEATFIELD: b = new WheatfieldV2(); break;
			case (int)BuildingType.FOOD_STORAGE: b = new FoodStorageV2(); break;
			case (int)BuildingType.DEF_GATE: b = new GateV2(); break;
			case (int)BuildingType.DEF_TOWER: b = new TowerV2(); break;
			case (int)BuildingType.OBSERVATORY: b = new ObservatoryV2(); break;
			case (int)BuildingType.ACADEMY: b = new AcademyV2(); break;
			case (int)BuildingType.FORGE: b = new ForgeV2(); break;
			case (int)BuildingType.GUNSHIP: b = new GunshipV2(); break;
			case (int)BuildingType.VAULT: b = new VaultV2(); break;
			case (int)BuildingType.DEF_CAMP: b = new DefCamV2(); break;
			case (int)BuildingType.BARRACK: b = new WarshipV2(); break;
			default: b = new BuildingV2(); break;
		}
		b.setData(o);
		return b;
	}

	public virtual void setData(ISFSObject o) {
		id = o.GetInt("bi");
		type = BuildingManager.getBuildingType(id);
		level = o.GetInt("bl");
		ISFSObject next = getMasterData(true);
		if (next != null) {
			upgradeCost = next.GetInt("gold");
			buildTime = next.GetLong("time");
			requiredCastleLevel = next.GetInt("hq_req");
		}
	}

	/// <summary>The master row of the building's level, or of the next one; null when there is none.</summary>
	public ISFSObject getMasterData(bool isNextLevel) {
		return BuildingManager.getBuildingMasterData(id, isNextLevel ? level + 1 : level);
	}

	protected int getInt(string key, bool isNextLevel) {
		ISFSObject o = getMasterData(isNextLevel);
		return o == null ? 0 : o.GetInt(key);
	}

	/// <summary>What the next level adds to the value; 0 at the top level.</summary>
	protected int getGain(string key) {
		if (getMasterData(true) == null) {
			return 0;
		}
		return getInt(key, true) - getInt(key, false);
	}

	public virtual int getGainXP() {
		return getInt("xp", true);
	}

	/// <summary>What the building holds: troops, spells or resources, by its kind.</summary>
	public int getCapacity(bool isNextLevel) {
		return getInt("capacity", isNextLevel);
	}

	public int getGainCapacity() {
		return getGain("capacity");
	}

	public int getHitPoints(bool isNextLevel) {
		return getInt("hp", isNextLevel);
	}

	public int getGainHitPoints() {
		return getGain("hp");
	}
}
