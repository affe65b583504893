using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Script attached to button for show shop dialog
/// </summary>
public class ShowShopDialogByTypeAction : MonoBehaviour {

	/// <summary>
	/// Tab to open, set in the inspector.
	/// </summary>
	public ShopDialog.TypeShop type;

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
        // Reuses the open shop if any, so it only switches tab.
        ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, type);
	}
}
