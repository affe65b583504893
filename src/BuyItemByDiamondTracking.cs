/*
 * Logs a shop purchase under one fixed key. The product's localized title is filed under an
 * attribute name chosen from its payment function.
 */
using System.Collections.Generic;

public class BuyItemByDiamondTracking : BaseTrackingAdapter
{
    PaymentProduct product;
	public BuyItemByDiamondTracking(PaymentProduct product)
	{
        this.product = product;
	}

	public override Dictionary<string, object> dic {
		get {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // Boost battle reward, food and gold purchases share the single "Buy_Resource"
            // attribute. Any other function uses its own enum name as the attribute name.
            if (product.paymentFunction == PaymentFunction.BOOST_BATTLE_REWARD || product.paymentFunction == PaymentFunction.BUY_FOOD || product.paymentFunction == PaymentFunction.BUY_GOLD) {
                dic.Add("Buy_Resource", product.localizedTitle);
            } else {
				dic.Add(product.paymentFunction.ToString(), product.localizedTitle);
            }
            return dic;
        }
	}

	public override string key {
		get {
			return "Buy_Shop_Tracking";
		}
	}
}
