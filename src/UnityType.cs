/// <summary>
/// The kind of damage a unit deals, the UNIT master data's "type": armor reduces physic damage,
/// magic resistance reduces magic damage, nothing reduces pure damage.
/// </summary>
public enum UnityType {
	Physic = 0,
	Magic = 1,
	Pure = 2
}
