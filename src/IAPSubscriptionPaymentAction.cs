/*
 * Store purchase of a subscription item; the item stops waiting when the server confirms or the
 * store fails.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;

public class IAPSubscriptionPaymentAction : BaseIAPPaymentAction
{
    public SubscriptionPayItem supscriptionPayItem;
    public IAPSubscriptionPaymentAction(PaymentProduct _PaymentProduct, SubscriptionPayItem supscriptionPayItem) : base(_PaymentProduct)
    {
        this.supscriptionPayItem = supscriptionPayItem;
    }

    protected override void onServerHandlePurchaseOK(ISFSObject serverData)
    {
        if (supscriptionPayItem != null)
        {
            supscriptionPayItem.stopWating();
        }
    }

    protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
    {
        if (supscriptionPayItem != null)
        {
            supscriptionPayItem.stopWating();
        }
    }

    /// <summary>
    /// Store approval alone leaves the item waiting, since only the server's answer or a failure
    /// ends the wait.
    /// </summary>
    protected override void onThirdPartyPurchaseOK()
    {
        
    }
}
