/*
 * Prompts the player to buy more diamonds. static_show instantiates the panel under a given
 * parent, and Start fills the title and button labels. clickOn then either closes the panel or
 * opens the diamond shop on the overlay canvas before destroying itself.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class GetMoreDiamondDialog : BaseDialog {
    [Header("Text")]
    public Text titleText;
    public Text noteText;
    public Text buttonText;
    [Header("")]
    public Button button;
    private ISFSObject item;
    private string stringItemId;
    private PaymentProduct product;

    public static GetMoreDiamondDialog static_show(Transform parent)
    {
        var pref = Resources.Load<GameObject>("Prefabs/Dialogs/BuildingInstantDialog/GetMoreDiamondPanel");

        var go = Instantiate(pref);

        new SetParentJob(go.transform, parent).exe();

        return go.GetComponent<GetMoreDiamondDialog>();
    }

    private void Start() {
	    this.setData ();
	}

	public void setData()
	{
		titleText.text = new GetMoreLanguage ().getText ();
		buttonText.text = new EnterShopLanguage ().getText ();
	}


	public void clickOn(GameObject go){
		// Disabled before either branch runs, and both named branches then destroy the panel.
		button.interactable = false;
		if ("CloseButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2);
            Destroy (this.gameObject);
        } else if ("ConfirmButton".Equals(go.name)){
			SoundEffectController.spawn0 (SoundType.Button);
			ShopDialog.getIns ().show (OverlayCanvasController.getIns ().transform, ShopDialog.TypeShop.Diamond);
			Destroy (this.gameObject);
		}
	}
}
