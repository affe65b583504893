/// <summary>
/// Shown when the server has granted a product bought with diamonds.
/// </summary>
public class NotifyBuySuccess : BaseNotificationAdapter {
	private string productName;

	public NotifyBuySuccess(string productName) {
		this.productName = productName;
	}

	protected override string getEnglishText() {
		return string.Format("You bought {0}", productName);
	}
}
