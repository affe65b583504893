/// <summary>
/// How full a producing building is: the "state" of BuildingManager's production info.
/// </summary>
public enum BuildingStateType {
	EMPTY,
	INCOMPLETE,
	NORMAL
}
