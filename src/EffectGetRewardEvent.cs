/*
 * Spawns a reward effect from a Resources prefab under the overlay canvas and fills in its icon
 * and caption. show loads, instantiates, reparents and calls setData, in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.MiniJSON;

public class EffectGetRewardEvent : MonoBehaviour
{
	private const string PREFAB_PATH = "Prefabs/EventWorldCup/EffectWorldCup"; 

	public Image icon;
	public Text text;

	public static EffectGetRewardEvent show (Sprite icon, string text) {
		GameObject prefab = (GameObject)Resources.Load (PREFAB_PATH);
		GameObject effectObj = Instantiate (prefab);
		new SetParentJob (effectObj.transform, OverlayCanvasController.getIns().transform, false, false).exe();
		EffectGetRewardEvent effectRewardEvent = effectObj.GetComponent<EffectGetRewardEvent>();
		effectRewardEvent.setData (icon, text);
		return effectRewardEvent;
	}

	public void setData (Sprite icon, string text) {
		this.icon.sprite = icon;
		this.text.text = text;
	}
		
	/// <summary>
	/// Disabling the object, including by deactivating a parent, destroys it, so the effect cannot
	/// be hidden and reused.
	/// </summary>
	void OnDisable () {
		Destroy (gameObject);
	}

	public void destroy() {
		Destroy (gameObject);
	}
}
