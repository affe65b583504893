using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The game's wrapper over Unity's store. It registers the catalogue's store products, starts a
/// purchase and hands the store's answer to LanvonoPaymentController. A paid purchase stays pending
/// in the store until the server has accepted its receipt (confirmPendingPurchasedProduct), so a
/// purchase the server never answered comes back at the next start and is sent again.
/// </summary>
public class IAP : MonoBehaviour, IStoreListener {
	private static IAP _instance;
	public static IAP instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject("IAP");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<IAP>();
			}
			return _instance;
		}
	}

	private IStoreController storeController;

	/// <summary>
	/// Only the in-app products go to the store; diamond products never reach it. The receipts are
	/// checked by the server (a Google one for its fields first), so the public key is not used here.
	/// </summary>
	public void InitializePurchasing(string publicKey, LanvonoPaymentController paymentController) {
		ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		foreach (PaymentProduct product in paymentController.inappProductList) {
			builder.AddProduct(product.id, product.productType == PaymentProduct.ProductType.Subscription ? ProductType.Subscription : ProductType.Consumable);
		}
		UnityPurchasing.Initialize(this, builder);
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
		storeController = controller;
		foreach (Product p in controller.products.all) {
			PaymentProduct product = LanvonoPaymentController.getIns().getPaymentProduct(p.definition.id);
			// Without store prices the catalogue's own title and price stay.
			if (product != null && !string.IsNullOrEmpty(p.metadata.localizedPriceString)) {
				product.setIAPProduct(p);
			}
		}
	}

	public void OnInitializeFailed(InitializationFailureReason error) {
		Debug.LogErrorFormat("IAP initialize failed: {0}", error);
	}

	public void pay(BasePaymentAction paymentAction) {
		if (storeController == null) {
			LanvonoPaymentController.getIns().thirdPartyPurchaseFail(PurchaseFailureReason.PurchasingUnavailable, paymentAction.itemId);
			return;
		}
		Product product = storeController.products.WithID(paymentAction.itemId);
		if (product == null || !product.availableToPurchase) {
			LanvonoPaymentController.getIns().thirdPartyPurchaseFail(PurchaseFailureReason.ProductUnavailable, paymentAction.itemId);
			return;
		}
		storeController.InitiatePurchase(product);
	}

	/// <summary>
	/// A Google purchase whose receipt fails the check is a failed purchase, and the store may drop
	/// it. A purchase that arrives while no payment waits for it (paid in an earlier session) goes
	/// through a resend action. It stays pending until the server answers.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {
		string itemId = e.purchasedProduct.definition.id;
		LanvonoPaymentController controller = LanvonoPaymentController.getIns();
		PaymentProduct paid = controller.getPaymentProduct(itemId);
		if (paid != null && paid.paymentMethod == PaymentMethod.GOOGLE_INAPP && new GoogleReceiptChecker(e.purchasedProduct.receipt).check() != ReceiptChecker.ErrorCode.none) {
			controller.thirdPartyPurchaseFail(PurchaseFailureReason.PaymentDeclined, itemId);
			return PurchaseProcessingResult.Complete;
		}
		if (controller.paymentAction == null) {
			BasePaymentAction resendAction = controller.createResendAction(itemId);
			if (resendAction == null) {
				return PurchaseProcessingResult.Pending;
			}
			controller.resend(resendAction);
		}
		controller.thirdPartyPurchaseOK(itemId, e.purchasedProduct.receipt);
		return PurchaseProcessingResult.Pending;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason reason) {
		LanvonoPaymentController.getIns().thirdPartyPurchaseFail(reason, product.definition.id);
	}

	public void confirmPendingPurchasedProduct(string itemId) {
		if (storeController == null) {
			return;
		}
		Product product = storeController.products.WithID(itemId);
		if (product != null) {
			storeController.ConfirmPendingPurchase(product);
		}
	}
}
