/*
 * Store purchase of diamonds from a shop item: the item stops waiting on server confirmation or
 * store failure, and on confirmation diamond icons fly from the item to the diamond counter.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class IAPShopDiamondPaymentAction : BaseIAPPaymentAction
{
    public IPayItem payItem;
    public IAPShopDiamondPaymentAction(PaymentProduct _PaymentProduct, IPayItem payItem) : base(_PaymentProduct)
    {
        this.payItem = payItem;
    }

    protected override void onServerHandlePurchaseOK(Sfs2X.Entities.Data.ISFSObject serverData)
    {
        if (payItem != null)
        {
            payItem.stopWating();
            flyDiamond();
        }
    }
    protected override void onThirdPartyPurchaseFail(UnityEngine.Purchasing.PurchaseFailureReason reason)
    {
        if (payItem != null)
        {
            payItem.stopWating();
        }
    }

    private void flyDiamond()
    {
        // Above 20 the icon count becomes a random 10 to 19, since Unity's integer Random.Range
        // excludes its upper bound; this also overwrites the item's value, so 500 might become 14.
        int maxValue = 20;
        if (payItem.value > maxValue)
        {
            payItem.value = UnityEngine.Random.Range(10, maxValue);
        }
        for (int i = 0; i < payItem.value; i++)
        {
            FlyableDiamond flyableDiamond = FlyableDiamond.newInstance();
            flyableDiamond.lastSiblingTransform = DiamondController.getIns().diamondPanel;
            flyableDiamond.setData(OverlayCanvasController.getIns().transform, payItem.transform.position, payItem.transform, DiamondController.getIns().icon, true, 6.3f);
            flyableDiamond.fly();
        }
    }
}
