/*
 * Abstract base for one purchase of one PaymentProduct. pay() hands the action to
 * LanvonoPaymentController, and results are reported back through thirdPartyPurchaseOK,
 * thirdPartyPurchaseFail and serverHandlePurchaseOK. Each of these acts only when the reported
 * item id equals this product's id, and otherwise logs both ids. A store success stores the
 * receipt, runs the subclass hook, then sends the purchase to the server.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;

public abstract class BasePaymentAction
{
    protected abstract void onThirdPartyPurchaseOK();
    protected abstract void onThirdPartyPurchaseFail(UnityEngine.Purchasing.PurchaseFailureReason reason);
    protected abstract void addCustomDataToMessageObject(ISFSObject message);
    protected abstract void onServerHandlePurchaseOK(ISFSObject serverData);

    public BasePaymentAction (PaymentProduct _paymentProduct)
	{
		paymentProduct = _paymentProduct;
	}

	public PaymentProduct paymentProduct { get; private set; }

	public string itemId {
		get {
			return paymentProduct.id;
		}
	}

	public string receipt { get; private set; }

	public void pay() {
		LanvonoPaymentController.getIns ().pay (this);
	}

	/// <summary>
	/// The receipt is stored before sendPurchaseMessageToServer runs, because the IAP subclass
	/// reads it when building the message.
	/// </summary>
	public void thirdPartyPurchaseOK(string itemId, string receipt) {
		if (this.itemId.Equals (itemId)) {
			this.receipt = receipt;
			onThirdPartyPurchaseOK ();
			sendPurchaseMessageToServer ();
		} else {
			Debug.LogErrorFormat("error - {0} vs {1}", this.itemId, itemId);
		}
	}

	public void thirdPartyPurchaseFail(UnityEngine.Purchasing.PurchaseFailureReason reason, string itemId) {
		if (this.itemId.Equals (itemId)) {
			onThirdPartyPurchaseFail (reason);
		} else {
			Debug.LogErrorFormat("error - {0} vs {1}", this.itemId, itemId);
		}
	}

	/// <summary>
	/// Used only when a subclass doesn't override it; it just logs.
	/// </summary>
	protected virtual void sendPurchaseMessageToServer() {
		Debug.LogErrorFormat ("Please implement sendPurchaseMessageToServer");
	}

	public void serverHandlePurchaseOK(string itemId, ISFSObject serverData) {
		if (this.itemId.Equals (itemId)) {
			onServerHandlePurchaseOK (serverData);
		} else {
			Debug.LogErrorFormat("error - {0} vs {1}", this.itemId, itemId);
		}
	}

	public override string ToString ()
	{
		return string.Format ("[BasePaymentAction: paymentProduct={0}, itemId={1}, receipt={2}]", paymentProduct, itemId, receipt);
	}

}
