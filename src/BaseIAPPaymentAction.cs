/*
 * Store-receipt purchase action: after a matching store success, it puts the receipt and item id
 * into an SFSObject and sends it as "pay_google" over the SmartFox connection. Its other hooks do
 * nothing.
 */
using Sfs2X.Entities.Data;

public class BaseIAPPaymentAction : BasePaymentAction
{
	public BaseIAPPaymentAction(PaymentProduct _paymentProduct)
        : base(_paymentProduct)
    {

	}

	protected override void onThirdPartyPurchaseOK() {
	}

	protected override void onThirdPartyPurchaseFail(UnityEngine.Purchasing.PurchaseFailureReason reason) {
	}

	protected override void addCustomDataToMessageObject(ISFSObject message) {
	}

	protected override void sendPurchaseMessageToServer() {
		ISFSObject data = Sfs2X.Entities.Data.SFSObject.NewInstance();
		data.PutUtfString("receipt", base.receipt);
		data.PutUtfString("id", base.itemId);

		addCustomDataToMessageObject(data);

		// Without a connection the message is dropped.
		if (SmartFoxConnection.getConnection() != null) {
			SmartFoxConnection.send("pay_google", data);
		}
	}

	protected override void onServerHandlePurchaseOK (ISFSObject serverData)
	{
	}
}
