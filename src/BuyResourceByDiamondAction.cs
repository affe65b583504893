/*
 * Buys food or gold with diamonds through a "pay_custom" server message.
 * sendPurchaseMessageToServer checks the diamond balance, builds a resource change that subtracts
 * the item's diamond price and adds its food or gold value, and sends it with the item id. Any
 * other product function, or too few diamonds, is reported to the payment controller as a declined
 * purchase. Once the server confirms, the item stops waiting, icons fly from the item to the
 * matching resource counter and the shop panel refreshes.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Purchasing;

public class BuyResourceByDiamondAction : BasePaymentAction
{
    public ResourcePayItem payItem;

    public BuyResourceByDiamondAction(PaymentProduct p, ResourcePayItem payItem) : base(p)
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
            flyResource();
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
            // For a BUY_FOOD product with price 50 and value 1000, the builder holds diamond -50
            // and food 1000.
            UserResourceMessageBuilder messageBuilder = new UserResourceMessageBuilder();

            messageBuilder.setDiamond(-payItem.price);

            if (paymentProduct.paymentFunction == PaymentFunction.BUY_FOOD)
            {
                messageBuilder.setFood(payItem.value);
                sendCustomPay(messageBuilder);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.BUY_GOLD)
            {
                messageBuilder.setGold(payItem.value);
                sendCustomPay(messageBuilder);
            }
            else
            {
                // Only BUY_FOOD and BUY_GOLD build a message; any other function is declined
                // through the controller, which clears the pending action.
                LanvonoPaymentController.getIns().thirdPartyPurchaseFail(PurchaseFailureReason.PaymentDeclined, payItem.product.id);
            }
        }
        else
        {
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
            new NotEnoughDiamondNotifycationAdapter().show();
            LanvonoPaymentController.getIns().thirdPartyPurchaseFail(PurchaseFailureReason.PaymentDeclined, payItem.product.id);
        }
    }

    /// <summary>
    /// Wraps the builder's message under "data" next to the product id, so the server gets both the
    /// resource change and the product that caused it.
    /// </summary>
    private void sendCustomPay(UserResourceMessageBuilder mes)
    {
        ISFSObject message = Sfs2X.Entities.Data.SFSObject.NewInstance();
        message.PutSFSObject("data", mes.message);
        message.PutUtfString("id", itemId);
        SmartFoxConnection.send("pay_custom", message, null);
    }

    /// <summary>
    /// False when payItem is null; otherwise asks the connection whether the balance covers the
    /// item's price.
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

    private void flyResource()
    {
        if (paymentProduct.paymentFunction == PaymentFunction.BUY_FOOD)
        {
            flyObjcet(FoodController.getIns().transform, FoodController.getIns().icon);
        }
        else
        if (paymentProduct.paymentFunction == PaymentFunction.BUY_GOLD)
        {
            flyObjcet(GoldController.getIns().transform, GoldController.getIns().icon);
        }
    }

    /// <summary>
    /// Spawns a fixed ten flying icons whatever the amount bought, each starting at the pay item's
    /// position on the overlay canvas and flying to the given counter icon.
    /// </summary>
    private void flyObjcet(Transform lastTransForm, Transform iconTransform)
    {
        FlyableObject flyableObject;
        for (int i = 0; i < 10; i++)
        {
            flyableObject = getflyObject();
            flyableObject.lastSiblingTransform = lastTransForm;
            flyableObject.setData(OverlayCanvasController.getIns().transform, payItem.transform.position, payItem.transform, iconTransform, true, 6.3f);
            flyableObject.fly();
        }
    }

    /// <summary>
    /// Returns null for functions other than food and gold; flyResource only reaches flyObjcet for
    /// those two, so the null is never passed on.
    /// </summary>
    private FlyableObject getflyObject()
    {
        if (paymentProduct.paymentFunction == PaymentFunction.BUY_FOOD)
        {
            return FlyableFood.newInstance();
        }
        if (paymentProduct.paymentFunction == PaymentFunction.BUY_GOLD)
        {
            return FlyableGold.newInstance();
        }
        return null;
    }
}
