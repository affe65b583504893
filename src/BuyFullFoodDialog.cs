using UnityEngine.UI;

/// <summary>
/// The battle's offer to fill the food with a store purchase (IAPBattleBuyFoodPaymentAction); the
/// food flies from its buy button, then the dialog closes.
/// </summary>
public class BuyFullFoodDialog : BaseDialog {
	public Button buyButton;
}
