/*
 * Logs a completed in-app purchase through Fabric's purchase event, then records it in the
 * new-user funnel.
 */
using System.Collections.Generic;
using Fabric.Answers;

public class PurcharseSuccessTracking : BaseTrackingAdapter
{
    PaymentProduct product;
	public PurcharseSuccessTracking(PaymentProduct product)
	{
        this.product = product;
    }

    /// <summary>
    /// The empty key and null dic are not read, because _tracking below builds its own attributes.
    /// </summary>
    public override string key {
        get {
            return string.Empty;
        }
    }

	public override Dictionary<string, object> dic {
        get {
            return null;
        }
	}

	/// <summary>
	/// The product supplies price, currency, title, function and id. The map adds the player tag
	/// when connected, the level and the login type.
	/// </summary>
	protected override void _tracking ()
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		if (SmartFoxConnection.isConnected()) {
			dic.Add("playerTag", SmartFoxConnection.playerTag);
		}
		// Unlike the playerTag lookup, the level is read without checking the connection.
		int myLvExp = UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe()));
		// The attribute name uses the last digit of the level: level 37 gives "user_level_7" with
		// value "37".
		int range = myLvExp % 10;
		dic.Add("user_level_" + range, myLvExp.ToString());

		dic.Add("login_type", RuntimeCenterData.loginType);
		Fabric.Answers.Answers.LogPurchase(product.localizedPrice, product.isoCurrencyCode, true, product.localizedTitle, product.paymentFunction.ToString(), product.id, dic);

        // This is the funnel's diamond-purchase step, which only logs if the player signed up in
        // this process.
        NewUserFunnelTracking.instance.trackingBuyDiamond(product.id);
	}
}
