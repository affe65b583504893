/*
 * Buys a chest with in-game currency instead of a store receipt. Sending the purchase first checks
 * the player's power stone or diamond balance. If the player can pay, it sends a "pay_custom"
 * request and puts the chest item into its waiting state. If not, it shows a shortage notice and
 * reports a declined payment. The server's success reply opens the chest view and ends the
 * waiting.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;

public class BuyChestPaymentAction : BasePaymentAction
{
	public ChestPayItem chestPayItem;
	public BuyChestPaymentAction (PaymentProduct p, ChestPayItem chestPayItem)
        :base(p)
	{
		
		this.chestPayItem = chestPayItem;
	}

	protected override void onThirdPartyPurchaseOK() {
	}

	protected override void onThirdPartyPurchaseFail(UnityEngine.Purchasing.PurchaseFailureReason reason) {
	}

	protected override void addCustomDataToMessageObject(ISFSObject message) {
	}

	protected override void onServerHandlePurchaseOK(ISFSObject serverData) {
		OpenChestController.showChest (serverData);
        if (chestPayItem != null) {
			chestPayItem.stopWating ();
        }
	}


	protected override void sendPurchaseMessageToServer() {
		int error = checkEnoughResource();
		if (error == 0) {
			if (chestPayItem != null) {
				chestPayItem.startWaiting ();  
			}
			ISFSObject data = Sfs2X.Entities.Data.SFSObject.NewInstance();
			data.PutUtfString("id", base.itemId);

			SmartFoxConnection.send("pay_custom", data); 

			new ChestEventTracking (ChestEventTracking.ChestEventType.BuyChest, itemId).tracking ();
		} else {
			if (error == 1) {
				new NotEnoughPowerStoneNotifycationAdapter().show();


			} else if (error == 2) {
				new NotEnoughDiamondNotifycationAdapter().show();
			}

			// The shortage is reported to the payment controller as PaymentDeclined for the chest
			// item's product id.
			LanvonoPaymentController.getIns ().thirdPartyPurchaseFail (PurchaseFailureReason.PaymentDeclined, chestPayItem.product.id);
		}
	}

	/// <summary>
	/// Returns 0 when the player can pay, 1 when short of power stones and 2 when short of
	/// diamonds; any unit other than "power_stone" is priced in diamonds.
	/// </summary>
	private int checkEnoughResource() {
		ISFSObject data = this.paymentProduct.data;
		string unit = data.GetUtfString ("unit");
		int price = data.GetInt ("price");
		if ("power_stone".Equals (unit)) {
			if (!SmartFoxConnection.isEnoughPowerStone(price)) {
				return 1;
			}
		} else {
			if (!SmartFoxConnection.isEnoughDiamond(price)) {
				return 2;
			}
		}
		return 0;
	}
}
