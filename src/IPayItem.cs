using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One product of the shop; its button calls onClick. The base item is bought with diamonds
/// (shield, builder, reinforce). price is the diamond price of a diamond product, value the amount
/// of diamonds, gold or food that the product gives.
/// </summary>
public class IPayItem : MonoBehaviour {
	public Text titleText;
	public Text valueText;
	public Text priceText;
	public Button button;
	public GameObject waiting;

	public PaymentProduct product;
	public int price;
	public int value;

	public virtual void setData(PaymentProduct product) {
		this.product = product;
		price = product.paymentMethod == PaymentMethod.DIAMOND ? (int)product.localizedPrice : 0;
		string valueKey = product.paymentFunction == PaymentFunction.BUY_GOLD ? ResourceType.gold.ToString()
			: product.paymentFunction == PaymentFunction.BUY_FOOD ? ResourceType.food.ToString() : ResourceType.diamond.ToString();
		value = product.data != null && product.data.ContainsKey(valueKey) ? product.data.GetInt(valueKey) : 0;
		titleText.text = product.localizedTitle;
		valueText.text = value > 0 ? GameUtils.formatNumber(value) : product.text;
		priceText.text = product.paymentMethod == PaymentMethod.DIAMOND ? price.ToString() : product.localizedPriceString;
	}

	public virtual void onClick() {
		SoundEffectController.spawn0(SoundType.Button);
		new BuyItemByDiamondPaymentAction(product, this).pay();
	}

	public virtual void startWaiting() {
		button.interactable = false;
		waiting.SetActive(true);
	}

	public virtual void stopWating() {
		button.interactable = true;
		waiting.SetActive(false);
	}
}
