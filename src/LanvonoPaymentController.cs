/*
 * Owns the single pending payment and routes it between the store, the SmartFox server and the
 * payment action that started it. init loads this app's products from master data, sorts them into
 * lists by payment method and function, starts store purchasing and listens for server responses.
 * pay stores the action and either hands it to the store or, for diamond products, approves it at
 * once. Store results and server "pay_*" responses are forwarded to that action, which is then
 * cleared so the next payment can start.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

public class LanvonoPaymentController : MonoBehaviour
{
    private static LanvonoPaymentController ins;
    /// <summary>
    /// Lazily creates the controller on a new GameObject kept across scene loads, so the first call
    /// from anywhere builds it.
    /// </summary>
    public static LanvonoPaymentController getIns()
    {
        if (ins == null)
        {
            GameObject gameObject = new GameObject();
            gameObject.name = "LanvonoPaymentController";
            DontDestroyOnLoad(gameObject);

            ins = gameObject.AddComponent<LanvonoPaymentController>();
        }
        return ins;
    }

    private SmartFox sfs;
    /// <summary>
    /// All loaded products keyed by full product id; the lists below hold the same objects filtered
    /// by method or function.
    /// </summary>
    public Dictionary<string, PaymentProduct> paymentProductList { get; private set; }
    public List<PaymentProduct> subscriptionProduct { get; private set; }

    public PaymentProduct resetAccountProduct { get; private set; }
    public List<PaymentProduct> diamondProductList { get; private set; }
    public List<PaymentProduct> foodProductList { get; private set; }
    public List<PaymentProduct> goldProductList { get; private set; }
    public List<PaymentProduct> shieldProductList { get; private set; }
    public List<PaymentProduct> reinforceProductList { get; private set; }
    public List<PaymentProduct> materialProductList { get; private set; }
    public List<PaymentProduct> boostRewardProductList { get; private set; }
    public List<PaymentProduct> builderProductList { get; private set; }
    public List<PaymentProduct> specialProductList { get; private set; }
    public List<PaymentProduct> inappProductList { get; private set; }
    public List<PaymentProduct> notInappProductList { get; private set; }

    /// <summary>
    /// The one payment in progress; null means a new pay call is accepted. It is cleared after a
    /// server confirmation or a failure reported through thirdPartyPurchaseFail.
    /// </summary>
    public BasePaymentAction paymentAction { get; private set; }

    /// <summary>
    /// Runs once per connection: a call while a connection is already set only logs an error, and
    /// onDisconnect clears it so init can run again.
    /// </summary>
    public void init(SmartFox sfs)
    {
        if (this.sfs == null)
        {
            this.sfs = sfs;

            loadPaymentListFromMasterData();

            this.sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, handleExtensionResponse);
        }
        else
        {
            Debug.LogErrorFormat("Cannot have this case. Please ask the lead developer.");
        }
    }

    /// <summary>
    /// Keeps only master data entries whose key starts with this app's bundle id, so with bundle id
    /// "com.example.game" the key "com.example.game.google.3" is kept and keys for other builds are
    /// ignored.
    /// </summary>
    private void loadPaymentListFromMasterData()
    {
        ISFSObject new_payments_masterData = MasterData.getMasterData(MasterDataFiles.new_payments);
        ISFSObject paymentMasterData = SFSObject.NewInstance();

        string[] keys = new_payments_masterData.GetKeys();
        string id = null;
        for (int i = 0; i < keys.Length; i++)
        {
            id = keys[i];
            if (id.StartsWith(ClientInfo.getIns().bundleId))
            {
                paymentMasterData.PutSFSObject(id, new_payments_masterData.GetSFSObject(id));
            }
        }
        
        extractDataFromPaymentList(paymentMasterData);
    }

    private void extractDataFromPaymentList(ISFSObject paymentList)
    {
        // The dictionary and lists are recreated here, dropping products from any earlier load.
        paymentProductList = new Dictionary<string, PaymentProduct>();

        inappProductList = new List<PaymentProduct>();
        notInappProductList = new List<PaymentProduct>();

        diamondProductList = new List<PaymentProduct>();
        subscriptionProduct = new List<PaymentProduct>();
        reinforceProductList = new List<PaymentProduct>();
        shieldProductList = new List<PaymentProduct>();
        goldProductList = new List<PaymentProduct>();
        foodProductList = new List<PaymentProduct>();
        materialProductList = new List<PaymentProduct>();
        boostRewardProductList = new List<PaymentProduct>();
        builderProductList = new List<PaymentProduct>();
        specialProductList = new List<PaymentProduct>();
        
        string[] keys = paymentList.GetKeys();
        ISFSObject paymentDataObject = null;
        PaymentProduct paymentProduct = null;

        for (int i = 0; i < keys.Length; i++)
        {
            paymentDataObject = paymentList.GetSFSObject(keys[i]);
            paymentProduct = new PaymentProduct(keys[i], paymentDataObject);

            paymentProductList.Add(keys[i], paymentProduct);

            // Google and iOS products count as in-app, diamond-priced products go to the other
            // list, and any other method lands in neither.
            if (paymentProduct.paymentMethod == PaymentMethod.GOOGLE_INAPP)
            {
                inappProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentMethod == PaymentMethod.IOS_INAPP)
            {
                inappProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentMethod == PaymentMethod.DIAMOND)
            {
                notInappProductList.Add(paymentProduct);
            }

            // Each product joins at most one function list; for RESET_ACCOUNT only one product is
            // kept, the last one in key order.
            if (paymentProduct.paymentFunction == PaymentFunction.BUY_DIAMOND)
            {
                diamondProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.RESET_ACCOUNT)
            {
                resetAccountProduct = paymentProduct;
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.SUBSCRIPTION_REINFORCE)
            {
                subscriptionProduct.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.BUY_GOLD)
            {
                goldProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.BUY_FOOD)
            {
                foodProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.BUY_REINFORCE)
            {
                reinforceProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.BUY_SHIELD)
            {
                shieldProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.BUY_MATERIAL)
            {
                materialProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.BOOST_BATTLE_REWARD)
            {
                boostRewardProductList.Add(paymentProduct);
            }
            else
            if (paymentProduct.paymentFunction == PaymentFunction.BUILDER)
            {
                builderProductList.Add(paymentProduct);
            }
            else
            if(paymentProduct.paymentFunction == PaymentFunction.SPECIAL_OFFER)
            {
                specialProductList.Add(paymentProduct);
            }
        }
        // Store purchasing starts only after all products are sorted, and this controller is
        // passed to the IAP helper.
        IAP.instance.InitializePurchasing("YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY", this);
    }

    /// <summary>
    /// Apple, Amazon and Google confirmations share one handler, "pay_custom" goes to the diamond
    /// handler, and any other command is ignored.
    /// </summary>
    public void handleExtensionResponse(BaseEvent evt)
    {
        string cmd = (string)evt.Params["cmd"];
        ISFSObject dataObject = (ISFSObject)evt.Params["params"];

        if (cmd.Equals("pay_apple"))
        {
            onServerHandleIAP(dataObject);
        }
        else
        if (cmd.Equals("pay_amazon"))
        {
            onServerHandleIAP(dataObject);
        }
        else
        if (cmd.Equals("pay_google"))
        {
            onServerHandleIAP(dataObject);
        }
        else
        if (cmd.Equals("pay_custom"))
        {
            onServerHandleCustomPay(dataObject);
        }
    }

	/// <summary>
	/// Confirms the pending store transaction for the id, records two purchase events, then lets
	/// the pending action finish and clears it. A confirmation with no pending action is still
	/// confirmed and tracked.
	/// </summary>
	private void onServerHandleIAP(ISFSObject o)
	{
		string itemId = o.GetUtfString("id");

		// try confirm transection
		IAP.instance.confirmPendingPurchasedProduct(itemId);

		new LanvonoPurchaseTracking(itemId).track();
		new LanvonoIAPTracking(itemId).track();

		if (paymentAction != null)
		{
			paymentAction.serverHandlePurchaseOK(itemId, o);
			paymentAction = null;
		}
	}

    /// <summary>
    /// Diamond purchases are tracked, then the pending action finishes, a success notice with the
    /// product's title is shown and a spend event is recorded; these steps read paymentAction, so
    /// it is cleared only afterwards.
    /// </summary>
    private void onServerHandleCustomPay(ISFSObject o)
    {
        string itemId = o.GetUtfString("id");
        new LanvonoPurchaseTracking(itemId).track();

        if (paymentAction != null)
        {
            paymentAction.serverHandlePurchaseOK(itemId, o);

            new NotifyBuySuccess(paymentAction.paymentProduct.localizedTitle).show();
            new BuyItemByDiamondTracking(paymentAction.paymentProduct).tracking();

            paymentAction = null;
        }
    }

    /// <summary>
    /// Drops the connection and the pending payment, and destroys the IAP helper's GameObject.
    /// </summary>
    public void onDisconnect()
    {
        sfs = null;
        paymentAction = null;
        Destroy(IAP.instance.gameObject);
    }

    /// <summary>
    /// Only one payment may run at a time. A second request while one is pending is not stored: the
    /// new action is told purchasing is unavailable and a wait notice is shown, while the pending
    /// one continues.
    /// </summary>
    public void pay(BasePaymentAction paymentAction)
    {
        if (this.paymentAction == null)
        {
            this.paymentAction = paymentAction;
            if (paymentAction.paymentProduct.paymentMethod == PaymentMethod.IOS_INAPP
                || paymentAction.paymentProduct.paymentMethod == PaymentMethod.GOOGLE_INAPP)
            {
                SmartFoxConnection.getIns().sendKeepConnectionCommand();
                IAP.instance.pay(paymentAction);
            }
            else if (paymentAction.paymentProduct.paymentMethod == PaymentMethod.DIAMOND)
            {
                // Diamond products skip the store: the action is approved at once with an empty
                // receipt.
                this.paymentAction.thirdPartyPurchaseOK(paymentAction.itemId, string.Empty);
            }
        }
        else
        {
            Debug.LogErrorFormat("Cannot process payment, because already have a payment action: {0}", paymentAction.ToString());
            new WaitForDataNotificationAdapter().show();
            paymentAction.thirdPartyPurchaseFail(PurchaseFailureReason.PurchasingUnavailable, paymentAction.itemId);
        }
    }

    /// <summary>
    /// Replaces the pending action without the single-payment check, so a later server confirmation
    /// is delivered to this action.
    /// </summary>
    public void resend(BasePaymentAction paymentAction)
    {
        this.paymentAction = paymentAction;
    }

    public void thirdPartyPurchaseOK(string itemId, string receipt)
    {
        if (paymentAction != null)
        {
            paymentAction.thirdPartyPurchaseOK(itemId, receipt);
        }
    }

    /// <summary>
    /// Every failure is tracked even with no pending action; the pending one, if any, is notified
    /// and cleared.
    /// </summary>
    public void thirdPartyPurchaseFail(PurchaseFailureReason reason, string itemId)
    {
        new PurchaseFailTracking(itemId, reason.ToString()).tracking();

        if (paymentAction != null)
        {
            paymentAction.thirdPartyPurchaseFail(reason, itemId);
            paymentAction = null;
        }
    }


    /// <summary>
    /// Returns null for an unknown id instead of throwing.
    /// </summary>
    public PaymentProduct getPaymentProduct(string itemId)
    {
        if (paymentProductList.ContainsKey(itemId))
        {
            return paymentProductList[itemId];
        }
        return null;
    }

    /// <summary>
    /// Builds an action for a purchase the server must be told about again. Store products get
    /// ResendDiamondPaymentAction, diamond products get ResendBuyResourcePaymentAction, and unknown
    /// ids or other methods get null.
    /// </summary>
    public BasePaymentAction createResendAction(string itemId)
    {
        PaymentProduct product = getPaymentProduct(itemId);
        if (product == null)
        {
            return null;
        }

        if (product.paymentMethod == PaymentMethod.GOOGLE_INAPP || product.paymentMethod == PaymentMethod.IOS_INAPP)
        {
            new Resend_PaymentTracking().tracking();

            return new ResendDiamondPaymentAction(product);
        }

        if (product.paymentMethod == PaymentMethod.DIAMOND)
        {
            new Resend_PaymentTracking().tracking();

            return new ResendBuyResourcePaymentAction(product);
        }
        return null;
    }

    /// <summary>
    /// Scans diamond products in list order and returns the first whose diamond amount exceeds
    /// diamondLost. With amounts 100, 500 and 1200 and diamondLost 300, it returns the 500 product;
    /// an empty list returns null.
    /// </summary>
    public PaymentProduct findBestDiamondProduct(int diamondLost)
    {
        int diff = int.MaxValue;
        int diamondRemain = 0;
        PaymentProduct product = null;
        for (int i = 0; i < diamondProductList.Count; i++)
        {
            product = diamondProductList[i];
            diamondRemain = product.data.GetInt(ResourceType.diamond.ToString());
            
            if (diamondRemain - diamondLost > 0 && diamondRemain - diamondLost < diff)
            {
                diff = diamondRemain - diamondLost;
                break;
            }
        }
        return product;
    }
}
