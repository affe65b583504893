/// <summary>
/// Diamonds bought with real money through the store; the item waits until the store or the
/// server has answered.
/// </summary>
public class DiamondPayItem : IPayItem {
	public override void onClick() {
		SoundEffectController.spawn0(SoundType.Button);
		startWaiting();
		new IAPShopDiamondPaymentAction(product, this).pay();
	}
}
