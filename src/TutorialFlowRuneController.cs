using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rune tower's tutorial. It starts when an HQ upgrade unlocks the attack colossus: the summon
/// dialog points the tutorial hand at its first attack rune, and the first summon ends it.
/// </summary>
public class TutorialFlowRuneController
{
	private const string HAND = "Prefabs/Tutorial/Hand";

	private static TutorialFlowRuneController ins;

	private List<int> unlockableBuildings = new List<int> ();
	private GameObject hand;

	public static TutorialFlowRuneController Instance {
		get {
			if (ins == null) {
				ins = new TutorialFlowRuneController ();
			}
			return ins;
		}
	}

	/// <summary>
	/// Called for each building that an HQ upgrade unlocks.
	/// </summary>
	public void addUnlockableBuildings (int buildingId)
	{
		if (!unlockableBuildings.Contains (buildingId)) {
			unlockableBuildings.Add (buildingId);
		}
	}

	private bool isRuneTutorial {
		get { return unlockableBuildings.Contains ((int)COLUSSUS_ID.ATK); }
	}

	/// <summary>
	/// True while the tutorial wants this rune built; the hand is then drawn over the panel, on the
	/// rune's button.
	/// </summary>
	public bool forceBuildRune_3 (GameObject runeButton, GameObject panel)
	{
		if (!isRuneTutorial) {
			return false;
		}
		if (hand == null) {
			hand = Object.Instantiate (Resources.Load<GameObject> (HAND));
		}
		new SetParentJob (hand.transform, panel.transform).exe ();
		hand.transform.position = runeButton.transform.position;
		hand.transform.SetAsLastSibling ();
		return true;
	}

	public void onCreatedSummonRune ()
	{
		unlockableBuildings.Remove ((int)COLUSSUS_ID.ATK);
		if (hand != null) {
			Object.Destroy (hand);
		}
	}
}
