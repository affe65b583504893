using UnityEngine;

/// <summary>
/// The diamond tab: the store's diamond packs, the free diamonds of a rewarded video, and the
/// one-time special offer while the player has bought nothing yet.
/// </summary>
public class ShopDiamondDialog : ShopDialogAdapter {
	public DiamondPayItem itemPrefab;
	public IPayItem specialOfferItem;

	public override void init() {
		for (int i = 0; i < AdmobRewardAdsController.instance.countAdsItem; i++) {
			ResourceManager.createGameObject(AdmobUIControllerV2.PREFAB_PATH, content);
		}
		addItems(LanvonoPaymentController.getIns().diamondProductList, itemPrefab);
	}

	public override void show() {
		base.show();
		bool showOffer = SpecialOfferController.instance.isShowSpecialOffer && LanvonoPaymentController.getIns().specialProductList.Count > 0;
		specialOfferItem.gameObject.SetActive(showOffer);
		if (showOffer) {
			specialOfferItem.setData(LanvonoPaymentController.getIns().specialProductList[0]);
		}
	}

	public void showSpecialOffer() {
		SpecialOfferDialog.showDalog(OverlayCanvasController.getIns().transform, specialOfferItem.product, specialOfferItem);
	}
}
