/// <summary>
/// The reinforce subscription, bought with real money through the store.
/// </summary>
public class SubscriptionPayItem : IPayItem {
	public override void onClick() {
		SoundEffectController.spawn0(SoundType.Button);
		startWaiting();
		new IAPSubscriptionPaymentAction(product, this).pay();
	}
}
