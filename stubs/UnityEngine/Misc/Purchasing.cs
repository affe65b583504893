// Part of the Unity engine stand-in for Unity IAP (billing): only the types the game names. Nothing
// here buys anything or ever reports a purchase as paid; products are plain holders of their store
// data.
namespace UnityEngine.Purchasing {
	public enum PurchaseFailureReason {
		PurchasingUnavailable,
		PaymentDeclined
	}

	public class ProductMetadata {
		public string localizedPriceString;
		public string localizedTitle;
		public string localizedDescription;
		public string isoCurrencyCode;
		public decimal localizedPrice;
	}

	public class Product {
		public ProductMetadata metadata = new ProductMetadata();
	}
}
