/*
 * A singleton made on first use that loads an effect's prefab from its type name.
 */
using UnityEngine;

/// <summary>
/// Makes the visual effects, from their views at Prefabs/battle/FX/&lt;type&gt;/&lt;type&gt;.
/// </summary>
public class FXSpawnController {
	private static FXSpawnController ins;

	public static FXSpawnController getIns() {
		if (ins == null) {
			ins = new FXSpawnController();
		}
		return ins;
	}

	public BaseFX spawn(FXType fxType) {
		// The type name fills both parts of the path, so HitDamage loads
		// Prefabs/battle/FX/HitDamage/HitDamage.
		GameObject go = ResourceManager.createGameObject(string.Format("Prefabs/battle/FX/{0}/{0}", fxType));
		BaseFX fx = go.GetComponent<BaseFX>();
		// A prefab without its own BaseFX gets a plain one added.
		if (fx == null) {
			fx = go.AddComponent<BaseFX>();
		}
		return fx;
	}

	public static BaseFX spawn0(FXType fxType) {
		return getIns().spawn(fxType);
	}
}
