/*
 * Gives read access to the master-data tables as ISFSObject values through static properties. Each
 * property is a getter with no setter and no backing field, and it calls the private master helper
 * every time it is read. That helper passes the MasterDataFiles value to
 * MasterDataController.static_getMasterData and returns its result unchanged. This part of the
 * partial class keeps no state and uses none of the runtime fields in the other part, so tables
 * can be read in any order. Each read returns whatever MasterDataController gives at that moment.
 */
using Sfs2X.Entities.Data;

/// <summary>
/// The master-data tables: each reads the master-data file of its own name from MasterDataController.
/// </summary>
public static partial class RuntimeCenterData {
	/// <summary>
	/// Every line below follows this pattern. A new table needs a matching MasterDataFiles member
	/// and one more getter of this shape; the property name and the enum member name are the same
	/// in each case.
	/// </summary>
	public static ISFSObject ACADEMY { get { return master(MasterDataFiles.ACADEMY); } }
	public static ISFSObject BARRACK { get { return master(MasterDataFiles.BARRACK); } }
	public static ISFSObject BLACKFORTRESS { get { return master(MasterDataFiles.BLACKFORTRESS); } }
	public static ISFSObject BUILD_LIMIT { get { return master(MasterDataFiles.BUILD_LIMIT); } }
	/// <summary>
	/// Spelled CALVARY here and in MasterDataFiles, so a search under any other spelling will not
	/// find it.
	/// </summary>
	public static ISFSObject CALVARY { get { return master(MasterDataFiles.CALVARY); } }
	public static ISFSObject CHEST { get { return master(MasterDataFiles.CHEST); } }
	public static ISFSObject COLOSSUS { get { return master(MasterDataFiles.COLOSSUS); } }
	public static ISFSObject DEF_CAMP { get { return master(MasterDataFiles.DEF_CAMP); } }
	public static ISFSObject DEF_GATE { get { return master(MasterDataFiles.DEF_GATE); } }
	public static ISFSObject DEF_TOWER { get { return master(MasterDataFiles.DEF_TOWER); } }
	public static ISFSObject DEFENSE_REWARDS { get { return master(MasterDataFiles.DEFENSE_REWARDS); } }
	public static ISFSObject ELITE_UPGRADE { get { return master(MasterDataFiles.ELITE_UPGRADE); } }
	public static ISFSObject FOOD_STORAGE { get { return master(MasterDataFiles.FOOD_STORAGE); } }
	public static ISFSObject FORGE { get { return master(MasterDataFiles.FORGE); } }
	public static ISFSObject GATE { get { return master(MasterDataFiles.GATE); } }
	public static ISFSObject GEM { get { return master(MasterDataFiles.GEM); } }
	public static ISFSObject GOLD_STORAGE { get { return master(MasterDataFiles.GOLD_STORAGE); } }
	public static ISFSObject GOLDMINE { get { return master(MasterDataFiles.GOLDMINE); } }
	public static ISFSObject GUNSHIP { get { return master(MasterDataFiles.GUNSHIP); } }
	public static ISFSObject HERO { get { return master(MasterDataFiles.HERO); } }
	public static ISFSObject HQ { get { return master(MasterDataFiles.HQ); } }
	public static ISFSObject INFANTRY { get { return master(MasterDataFiles.INFANTRY); } }
	public static ISFSObject ITEM { get { return master(MasterDataFiles.ITEM); } }
	public static ISFSObject PUZZLE_LIST { get { return master(MasterDataFiles.PUZZLE_LIST); } }
	public static ISFSObject RADAR { get { return master(MasterDataFiles.RADAR); } }
	public static ISFSObject RUNE_LIST { get { return master(MasterDataFiles.RUNE_LIST); } }
	public static ISFSObject SKIRMISHER { get { return master(MasterDataFiles.SKIRMISHER); } }
	public static ISFSObject SPELL { get { return master(MasterDataFiles.SPELL); } }
	public static ISFSObject SUPPORTER { get { return master(MasterDataFiles.SUPPORTER); } }
	public static ISFSObject TOWER { get { return master(MasterDataFiles.TOWER); } }
	public static ISFSObject TRAINING_PUZZLE { get { return master(MasterDataFiles.TRAINING_PUZZLE); } }
	public static ISFSObject TROOP_UPGRADE { get { return master(MasterDataFiles.TROOP_UPGRADE); } }
	public static ISFSObject UNIT { get { return master(MasterDataFiles.UNIT); } }
	public static ISFSObject UNLOCK_CLOUD { get { return master(MasterDataFiles.UNLOCK_CLOUD); } }
	public static ISFSObject VAULT { get { return master(MasterDataFiles.VAULT); } }
	public static ISFSObject WHEATFIELD { get { return master(MasterDataFiles.WHEATFIELD); } }

	/// <summary>
	/// Every getter above reaches MasterDataController only through this helper, so a change to how
	/// tables are fetched belongs here. Nothing is cached along the way.
	/// </summary>
	private static ISFSObject master(MasterDataFiles file) {
		return MasterDataController.static_getMasterData(file);
	}
}
