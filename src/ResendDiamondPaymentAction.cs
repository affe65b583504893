/*
 * Resend action for store products; it stops the pay item waiting on server confirmation or store
 * failure.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Purchasing;

public class ResendDiamondPaymentAction : BaseIAPPaymentAction
{
    /// <summary>
    /// Not set by the constructor, so both handlers do nothing unless a caller assigns it.
    /// </summary>
    public DiamondPayItem diamondPayItem;

	public ResendDiamondPaymentAction(PaymentProduct p) : base(p)
    {
    }

    protected override void onServerHandlePurchaseOK(ISFSObject serverData)
    {
        if (diamondPayItem != null)
        {
            diamondPayItem.stopWating();
        }
    }

    protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
    {
        if (diamondPayItem != null)
        {
            diamondPayItem.stopWating();
        }
    }
}
