using UnityEngine;

/// <summary>
/// A chest of materials, priced in its data ("price") in diamonds or, when "unit" is
/// "power_stone", in power stones.
/// </summary>
public class ChestPayItem : IPayItem {
	public GameObject diamondIcon;
	public GameObject powerStoneIcon;

	public override void setData(PaymentProduct product) {
		base.setData(product);
		price = product.data.GetInt("price");
		priceText.text = price.ToString();
		bool powerStone = "power_stone".Equals(product.data.GetUtfString("unit"));
		diamondIcon.SetActive(!powerStone);
		powerStoneIcon.SetActive(powerStone);
	}

	public override void onClick() {
		SoundEffectController.spawn0(SoundType.Button);
		new BuyChestPaymentAction(product, this).pay();
	}
}
