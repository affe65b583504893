// Part of the Unity engine stand-in for Unity IAP (billing): only the types the game names. The
// store answers unpaid: every purchase fails (PaymentDeclined) unless a test's own call to
// StandInStore.setPaying(true) makes it pay. It knows no store prices, so product metadata stays
// empty. Callbacks fire synchronously, inside the call that causes them.
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public enum PurchaseFailureReason {
		PurchasingUnavailable,
		PaymentDeclined,
		ProductUnavailable
	}

	public enum InitializationFailureReason {
		PurchasingUnavailable
	}

	public enum ProductType {
		Consumable,
		NonConsumable,
		Subscription
	}

	public enum PurchaseProcessingResult {
		Complete,
		Pending
	}

	public class ProductMetadata {
		public string localizedPriceString;
		public string localizedTitle;
		public string localizedDescription;
		public string isoCurrencyCode;
		public decimal localizedPrice;
	}

	public class ProductDefinition {
		public string id;
		public ProductType type;
	}

	public class Product {
		public ProductMetadata metadata = new ProductMetadata();
		public ProductDefinition definition = new ProductDefinition();
		public bool availableToPurchase = true;
		public string receipt;
		public bool hasReceipt { get { return receipt != null; } }
	}

	public class ProductCollection {
		internal readonly List<Product> list = new List<Product>();

		public Product[] all { get { return list.ToArray(); } }

		public Product WithID(string id) {
			return list.Find(p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct { get; private set; }

		internal PurchaseEventArgs(Product product) {
			purchasedProduct = product;
		}
	}

	public interface IExtensionProvider {
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
		void ConfirmPendingPurchase(Product product);
	}

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public class StandardPurchasingModule {
		public static StandardPurchasingModule Instance() {
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder {
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module) {
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			products.Add(new ProductDefinition { id = id, type = type });
			return this;
		}
	}

	public static class UnityPurchasing {
		/// <summary>
		/// Reports the builder's products, then hands the listener again every paid purchase that
		/// was never confirmed, as a store does at start.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			var store = new StandInStore(listener);
			foreach (ProductDefinition d in builder.products) store.products.list.Add(new Product { definition = d });
			Debug.Log("[IAP] initialized with " + builder.products.Count + " products");
			listener.OnInitialized(store, store);
			foreach (KeyValuePair<string, string> paid in new List<KeyValuePair<string, string>>(StandInStore.pending)) {
				Product p = store.products.WithID(paid.Key);
				if (p == null) continue;
				p.receipt = paid.Value;
				store.deliver(p);
			}
		}
	}

	/// <summary>The store: it pays only once a test has called setPaying(true).</summary>
	public class StandInStore : IStoreController, IExtensionProvider {
		static bool paying;
		static int transactions;
		/// <summary>Paid purchases the game has not confirmed yet, id to receipt (stand-in only).</summary>
		public static readonly Dictionary<string, string> pending = new Dictionary<string, string>();
		/// <summary>Every purchase asked for, by id, paid or not (stand-in only).</summary>
		public static readonly List<string> asked = new List<string>();

		readonly IStoreListener listener;
		public ProductCollection products { get; } = new ProductCollection();

		internal StandInStore(IStoreListener listener) {
			this.listener = listener;
		}

		/// <summary>For tests only: makes the store pay (true) or answer unpaid again (false).</summary>
		public static void setPaying(bool pays) {
			paying = pays;
		}

		/// <summary>For tests only: unpaid again, nothing pending or asked.</summary>
		public static void Reset() {
			paying = false;
			pending.Clear();
			asked.Clear();
		}

		public void InitiatePurchase(Product product) {
			asked.Add(product.definition.id);
			if (!paying) {
				Debug.Log("[IAP] not paid: " + product.definition.id);
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			// Shaped as Google's: Payload is JSON text holding the order ("json", JSON text too) and its signature.
			string id = "standin-" + (++transactions);
			string payload = "{\"json\":" + quoted("{\"orderId\":\"" + id + "\",\"productId\":\"" + product.definition.id + "\"}") + ",\"signature\":\"standin\"}";
			product.receipt = "{\"Store\":\"StandIn\",\"TransactionID\":\"" + id + "\",\"Payload\":" + quoted(payload) + "}";
			pending[product.definition.id] = product.receipt;
			deliver(product);
		}

		static string quoted(string text) {
			return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		internal void deliver(Product product) {
			Debug.Log("[IAP] paid: " + product.definition.id);
			if (listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete) pending.Remove(product.definition.id);
		}

		public void ConfirmPendingPurchase(Product product) {
			Debug.Log("[IAP] confirmed: " + product.definition.id);
			pending.Remove(product.definition.id);
		}
	}
}
