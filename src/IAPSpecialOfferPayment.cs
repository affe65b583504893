/*
 * Store purchase of a special offer. The offer dialog is destroyed and the shop closed as soon as
 * the store approves, before the server answers, and the server's confirmation marks the offer
 * bought and shows a success notice.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;

public class IAPSpecialOfferPayment : BaseIAPPaymentAction
{
    public GameObject dialog;

    public IAPSpecialOfferPayment(PaymentProduct _PaymentProduct, GameObject dialog) : base(_PaymentProduct)
    {
        this.dialog = dialog;
    }

    protected override void onThirdPartyPurchaseOK()
    {
        Object.Destroy(dialog);
        ShopDialog.getIns().closeDialog();
    }

    protected override void onServerHandlePurchaseOK(ISFSObject serverData)
    {
        SpecialOfferController.instance.buySuccess();
        new BuySpecialOfferSuccess().show();
    }

    protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
    {
       
    }
}
