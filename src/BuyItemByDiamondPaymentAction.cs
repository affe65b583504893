/*
 * Spends diamonds on a shop item through the server instead of a store. When the player has enough
 * diamonds, it marks the item as waiting and sends a "pay_custom" message carrying the item id.
 * Otherwise it opens the diamond shop and reports a declined purchase to the payment controller.
 * When the server confirms, the item stops waiting and the current shop panel refreshes, while the
 * store callbacks and extra message data are left empty.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Purchasing;

public class BuyItemByDiamondPaymentAction : BasePaymentAction
{
    public IPayItem payItem;

    public BuyItemByDiamondPaymentAction(PaymentProduct p, IPayItem payItem) : base(p)
    {
        this.payItem = payItem;
    }

    protected override void onThirdPartyPurchaseOK()
    {

    }

    protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
    {

    }

    protected override void addCustomDataToMessageObject(ISFSObject message)
    {

    }

    protected override void onServerHandlePurchaseOK(ISFSObject serverData)
    {
        if (payItem != null)
        {
            payItem.stopWating();
            ShopDialog.getIns().currentPanel.updateAfterHandleServer();
        }
    }

    protected override void sendPurchaseMessageToServer()
    {
        if (isEnoughResource)
        {
            if (payItem != null)
            {
                payItem.startWaiting();
            }
            ISFSObject message = Sfs2X.Entities.Data.SFSObject.NewInstance();
            message.PutUtfString("id", itemId);
            SmartFoxConnection.send("pay_custom", message, null);
        }
        else
        {
            new NotEnoughDiamondNotifycationAdapter().show();
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
            // Reporting through the controller records the decline, then notifies and clears the
            // pending payment action so a new payment can start.
            LanvonoPaymentController.getIns().thirdPartyPurchaseFail(PurchaseFailureReason.PaymentDeclined, payItem.product.id);
        }
    }

    /// <summary>
    /// False when payItem is null; otherwise asks the connection whether the diamond balance covers
    /// the item's price.
    /// </summary>
    private bool isEnoughResource
    {
        get
        {
            if (payItem != null && SmartFoxConnection.isEnoughDiamond(payItem.price))
            {
                return true;
            }
            return false;
        }
    }
}
