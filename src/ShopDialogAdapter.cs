using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One tab of the shop: its tab button (wired to ShopDialog.changeTab with this panel) and the
/// items of its products, made once by init from the loaded catalogue.
/// </summary>
public class ShopDialogAdapter : MonoBehaviour {
	public Button myTabButton;
	public Transform content;
	protected List<IPayItem> items = new List<IPayItem>();

	public virtual void init() {
	}

	protected void addItems(List<PaymentProduct> products, IPayItem itemPrefab) {
		foreach (PaymentProduct product in products) {
			IPayItem item = Instantiate(itemPrefab, content);
			item.setData(product);
			items.Add(item);
		}
	}

	public virtual void show() {
		gameObject.SetActive(true);
	}

	public void hide() {
		gameObject.SetActive(false);
	}

	/// <summary>
	/// After a purchase the server has granted: the items show their products again.
	/// </summary>
	public virtual void updateAfterHandleServer() {
		foreach (IPayItem item in items) {
			item.setData(item.product);
		}
	}
}
