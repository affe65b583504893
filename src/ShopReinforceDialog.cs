/// <summary>
/// The reinforce tab: reinforcements bought with diamonds and the reinforce subscription.
/// </summary>
public class ShopReinforceDialog : ShopDialogAdapter {
	public IPayItem itemPrefab;
	public SubscriptionPayItem subscriptionItemPrefab;

	public override void init() {
		addItems(LanvonoPaymentController.getIns().subscriptionProduct, subscriptionItemPrefab);
		addItems(LanvonoPaymentController.getIns().reinforceProductList, itemPrefab);
	}
}
