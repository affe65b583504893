using Sfs2X.Entities.Data;

/// <summary>
/// The scenery of a battle: its background and its weather, the "environment" of the battle data.
/// </summary>
[System.Serializable]
public class EnvironmentBattle {
	public const int BACKGROUND_COUNT = 4;

	public int background;
	public int weather;

	public EnvironmentBattle(int background, int weather) {
		this.background = background;
		this.weather = weather;
	}

	public ISFSObject toSFSObject() {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("bg", background);
		o.PutInt("weather", weather);
		return o;
	}
}
