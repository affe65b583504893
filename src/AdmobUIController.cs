/*
 * UI references for a shop ad item, plus a timer; its callback does nothing.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AdmobUIController : IPayItem ,ICallbackPerform {
	public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemAds/ItemAds";

	public TextMeshProUGUI noteText;
	public TextMeshProUGUI priceText;
	public Image iconItem;
	public Image iconDiamond;
	public Button claimButton;
	public Text claimText;

	RisingTimer timer;

	public void perform(object o){
		
	}
}
