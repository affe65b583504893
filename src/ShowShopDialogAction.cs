using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Script attached to button for show shop dialog
/// </summary>
public class ShowShopDialogAction : MonoBehaviour {

	/// <summary>
	/// Overwritten in Start with the Button on this object.
	/// </summary>
	public Button button;
	// Use this for initialization
	void Start () {
		button = GetComponent<Button>();
		button.onClick.AddListener(() =>
		{
			clicked();
		});
	}

	public void clicked()
	{
		// Always opens on the Diamond tab.
		ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
	}
}
