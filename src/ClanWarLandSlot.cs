using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A land's place on the clan war map, with the battle environments a fight there may have.
/// </summary>
public class ClanWarLandSlot : MonoBehaviour {
	public List<EnvironmentBattle> environment;
}
