using Sfs2X.Entities.Data;

/// <summary>
/// One land of the world map, read from its entry in the world-map answer (RuntimeCenterData.lands).
/// </summary>
public class LandV2 {
	public int id;
	public int type;
	/// <summary>The land's id divided by 10, as LandManager counts regions.</summary>
	public int regionId;
	/// <summary>The enemy's level on a land of type 1 or 2; 0 when the land has no enemy yet.</summary>
	public int enemyLevel;
	public ISFSObject data;

	public LandV2(ISFSObject o) {
		data = o;
		id = o.GetInt(GameDefine.Land.L_ID_INT);
		type = o.GetInt("type");
		regionId = id / 10;
		enemyLevel = o.GetInt("e_lv");
	}

	/// <summary>The land's own name, else the enemy's name, else the name of its type.</summary>
	public string getName() {
		string name = LandManager.getLandName(type);
		if (string.IsNullOrEmpty(name) && data.ContainsKey("e_name")) {
			name = data.GetUtfString("e_name");
		}
		return string.IsNullOrEmpty(name) ? LandManager.getLandTypeName(type) : name;
	}
}
