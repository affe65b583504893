/// <summary>
/// Shown when the server has granted the special offer.
/// </summary>
public class BuySpecialOfferSuccess : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Thank you! The Royal Pack is yours";
	}
}
