/*
 * Static, read-only view over the queue ISFSObject assigned through myQueue. It covers two
 * building slots (keys bi/bl/ft and bi2/bl2/ft2), one hero item, one unit, one spell and one rune
 * entry. Every getter returns 0, 0L or an empty string when its key is missing. While no queue has
 * been set, each read gets a fresh empty object, so all getters return their defaults. Derived ids
 * such as unitId and spellId combine the stored type and level.
 */
using Sfs2X.Entities.Data;

public class QueueManager
{
	private static ISFSObject _myQueue;

	public static ISFSObject myQueue
	{
		get
		{
			// The fresh object is not stored, so anything written into it is lost on the next
			// read.
			if (_myQueue == null)
			{
				return Sfs2X.Entities.Data.SFSObject.NewInstance();
			}
			return _myQueue;
		}
		set
		{
			_myQueue = value;
		}
	}

	/// <summary>
	/// An id of 0 marks an empty slot; getTotalBuildersInUsed counts a slot as occupied only when
	/// its id is above 0.
	/// </summary>
	public static int buildingId1
	{
		get
		{
			if (myQueue.ContainsKey("bi"))
			{
				return myQueue.GetInt("bi");
			}
			return 0;
		}
	}

	public static int buildinglv1
	{
		get
		{
			if (myQueue.ContainsKey("bl"))
			{
				return myQueue.GetInt("bl");
			}
			return 0;
		}
	}

	public static long buildingFinishTime1
	{
		get
		{
			if (myQueue.ContainsKey("ft"))
			{
				return myQueue.GetLong("ft");
			}
			return 0L;
		}
	}

	public static int buildingId2
	{
		get
		{
			if (myQueue.ContainsKey("bi2"))
			{
				return myQueue.GetInt("bi2");
			}
			return 0;
		}
	}

	public static int buildinglv2
	{
		get
		{
			if (myQueue.ContainsKey("bl2"))
			{
				return myQueue.GetInt("bl2");
			}
			return 0;
		}
	}

	public static long buildingFinishTime2
	{
		get
		{
			if (myQueue.ContainsKey("ft2"))
			{
				return myQueue.GetLong("ft2");
			}
			return 0L;
		}
	}

	public static bool isUpgrading(int buildingId)
	{
		// Passing 0 matches an empty slot, so isUpgrading(0) returns true whenever either slot is
		// free.
		if (buildingId1 == buildingId || buildingId2 == buildingId)
		{
			return true;
		}
		return false;
	}

	public static bool isAcademyUpgrading()
	{
		// Both slot ids are looked up through BuildingManager even when a slot is empty (id 0).
		// The same holds for the forge, tower and gate checks below.
		if (BuildingManager.getBuildingType(buildingId1) == (int)BuildingType.ACADEMY || BuildingManager.getBuildingType(buildingId2) == (int)BuildingType.ACADEMY)
		{
			return true;
		}
		return false;
	}

	public static bool isForgeUpgrading()
	{
		if (BuildingManager.getBuildingType(buildingId1) == (int)BuildingType.FORGE || BuildingManager.getBuildingType(buildingId2) == (int)BuildingType.FORGE)
		{
			return true;
		}
		return false;
	}

	public static bool isTowerUpgrading()
	{
		if (BuildingManager.getBuildingType(buildingId1) == (int)BuildingType.DEF_TOWER || BuildingManager.getBuildingType(buildingId2) == (int)BuildingType.DEF_TOWER)
		{
			return true;
		}
		return false;
	}

	public static bool isGateUpgrading()
	{
		if (BuildingManager.getBuildingType(buildingId1) == (int)BuildingType.DEF_GATE || BuildingManager.getBuildingType(buildingId2) == (int)BuildingType.DEF_GATE)
		{
			return true;
		}
		return false;
	}

	public static long getBuildingFinishTime(int buildingId)
	{
		// Slot 1 is checked first, so if both slots hold the same id, slot 1's finish time is
		// returned.
		if (buildingId1 == buildingId)
		{
			return buildingFinishTime1;
		}
		if (buildingId2 == buildingId)
		{
			return buildingFinishTime2;
		}
		return 0L;
	}

	public static int getTotalBuildersInUsed()
	{
		// Starts at 2 when hasBuilder is true, otherwise 1, and subtracts one for each occupied
		// slot. With hasBuilder true, bi 5 and bi2 0, the result is 2 - 1 = 1. With hasBuilder
		// false and both slots filled, it is -1.
		int num = ((!SmartFoxConnection.hasBuilder) ? 1 : 2);
		if (buildingId1 > 0)
		{
			num--;
		}
		if (buildingId2 > 0)
		{
			num--;
		}
		return num;
	}

	public static int itemId
	{
		get
		{
			if (heroId > 0)
			{
				// HeroManager returns the id as a string; int.Parse throws a FormatException if
				// that string is not numeric.
				return int.Parse(HeroManager.getItemID(heroId, itemType, itemRare, itemLv));
			}
			return 0;
		}
	}

	public static int heroId
	{
		get
		{
			if (myQueue.ContainsKey("hi"))
			{
				return myQueue.GetInt("hi");
			}
			return 0;
		}
	}

	public static long heroFinishTime
	{
		get
		{
			if (myQueue.ContainsKey("hftl"))
			{
				return myQueue.GetLong("hftl");
			}
			return 0L;
		}
	}

	public static int itemType
	{
		get
		{
			if (myQueue.ContainsKey("hit"))
			{
				return myQueue.GetInt("hit");
			}
			return 0;
		}
	}

	public static int itemRare
	{
		get
		{
			if (myQueue.ContainsKey("hir"))
			{
				return myQueue.GetInt("hir");
			}
			return 0;
		}
	}

	public static int itemLv
	{
		get
		{
			if (myQueue.ContainsKey("hil"))
			{
				return myQueue.GetInt("hil");
			}
			return 0;
		}
	}

	public static int unitId
	{
		get
		{
			if (unitType > 0)
			{
				// Packs type and level into one id: type 12 at level 3 gives 12 * 100 + 3 = 1203.
				// A level of 100 or more would run into the next type's range.
				return unitType * 100 + unitLv;
			}
			return 0;
		}
	}

	public static int unitType
	{
		get
		{
			if (myQueue.ContainsKey("uti"))
			{
				return myQueue.GetInt("uti");
			}
			return 0;
		}
	}

	public static int unitLv
	{
		get
		{
			if (myQueue.ContainsKey("uli"))
			{
				return myQueue.GetInt("uli");
			}
			return 0;
		}
	}

	public static long unitFinishTime
	{
		get
		{
			if (myQueue.ContainsKey("uftl"))
			{
				return myQueue.GetLong("uftl");
			}
			return 0L;
		}
	}

	public static int spellId
	{
		get
		{
			if (spellType > 0)
			{
				// Same packing as unitId: spell type 5 at level 7 gives 507.
				return spellType * 100 + spellLv;
			}
			return 0;
		}
	}

	public static int spellType
	{
		get
		{
			if (myQueue.ContainsKey("sti"))
			{
				return myQueue.GetInt("sti");
			}
			return 0;
		}
	}

	public static int spellLv
	{
		get
		{
			if (myQueue.ContainsKey("sli"))
			{
				return myQueue.GetInt("sli");
			}
			return 0;
		}
	}

	public static long spellFinishTime
	{
		get
		{
			if (myQueue.ContainsKey("sftl"))
			{
				return myQueue.GetLong("sftl");
			}
			return 0L;
		}
	}

	public static int runeClass
	{
		get
		{
			// Rune fields use key constants from GameDefine.Rune instead of inline strings.
			if (myQueue.ContainsKey(GameDefine.Rune.R_CLASS_INT))
			{
				return myQueue.GetInt(GameDefine.Rune.R_CLASS_INT);
			}
			return 0;
		}
	}

	public static int runeType
	{
		get
		{
			if (myQueue.ContainsKey(GameDefine.Rune.R_TYPE_INT))
			{
				return myQueue.GetInt(GameDefine.Rune.R_TYPE_INT);
			}
			return 0;
		}
	}

	public static int gemType
	{
		get
		{
			if (myQueue.ContainsKey(GameDefine.Rune.R_GEM_INT))
			{
				return myQueue.GetInt(GameDefine.Rune.R_GEM_INT);
			}
			return 0;
		}
	}

	public static string r_UUID
	{
		get
		{
			if (myQueue.ContainsKey(GameDefine.Rune.R_UUID_STRING))
			{
				return myQueue.GetUtfString(GameDefine.Rune.R_UUID_STRING);
			}
			// Empty string, not null, when no rune id is queued.
			return string.Empty;
		}
	}

	public static long runeFinishTime
	{
		get
		{
			if (myQueue.ContainsKey(GameDefine.Rune.R_FINISH_TIME_LONG))
			{
				return myQueue.GetLong(GameDefine.Rune.R_FINISH_TIME_LONG);
			}
			return 0L;
		}
	}
}
